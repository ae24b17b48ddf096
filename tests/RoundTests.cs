/*
 * Plays rounds of the game level through Host commands and checks shots, steering, enemies that
 * pass, the round's end and pause. The checks use the objects' positions, the statics of Player
 * and PlayInterface, and the lines the stubs print for sounds, animations and logs. StartRound
 * gives each test a loaded round with only the first enemy in line.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : HostTest
{
    // Starts a round, then lines the first enemy up at z 5 and moves the others aside.
    static Enemy[] StartRound()
    {
        Host.Load("game");
        // One frame runs first, so every script's Start has run before the positions are set.
        Host.Run("wait 1");
        var enemies = GameObject.level.OfType<Enemy>().ToArray();
        foreach (var enemy in enemies)
        {
            enemy.transform.position = new Vector3(3, 0, enemy.transform.position.z);
        }
        enemies[0].transform.position = new Vector3(0, 0, 5);
        return enemies;
    }

    [Fact]
    public void AShotKillsTheEnemyAheadForItsMoney()
    {
        StartRound();
        // Space goes down on the first frame and stays held for all 80.
        Host.Run("key Space 80");
        Assert.Contains("sound: musPlay plays", output.ToString());
        Assert.Contains("sound: flies plays", output.ToString());
        Assert.Contains("log: 0", output.ToString());
        Assert.Contains("sound: aaarrrr", output.ToString());
        Assert.Contains("animation: Enemy plays fall", output.ToString());
        Assert.Contains("LAVANDA: Money: 100", output.ToString());
        output.GetStringBuilder().Clear();
        // Loading a new round shows its money back at 0.
        StartRound();
        Assert.Contains("LAVANDA: Money: 0", output.ToString());
    }

    [Fact]
    public void AShotDrawsTheBowThenTheArrowShowsFliesAheadAndHides()
    {
        Host.Load("game");
        // The touch lasts 10 frames, by which point the bow has turned and the arrow is hidden;
        // over the next 80 frames the arrow shows, flies past z 5 and returns to -10.
        Host.Run("touch 400 100 10");
        var arrow = GameObject.level.OfType<Player>().Single().ARROW;
        var bow = GameObject.Find("bow");
        Assert.False(arrow.renderer.enabled);
        Assert.NotEqual(new Quaternion(System.Numerics.Quaternion.Identity), bow.transform.rotation);
        Host.Run("wait 20");
        Assert.True(arrow.renderer.enabled);
        Host.Run("wait 40");
        Assert.True(arrow.transform.position.z > 5);
        Host.Run("wait 20");
        Assert.False(arrow.renderer.enabled);
        Assert.Equal(-10, arrow.transform.position.z);
        Assert.Equal(new Quaternion(System.Numerics.Quaternion.Identity), bow.transform.rotation);
    }

    [Fact]
    public void SteeringGrowsToItsLimitEasesBackAndShiftsTheWorld()
    {
        var enemy = StartRound()[0];
        Host.Run("key A 40");
        // 40 frames of A bring the speed to about 0.05 and move the first enemy from x 0 to above
        // x 1; a touch right of the screen's middle (700 of 800) steers the other way.
        Assert.InRange(Player.LATERAL_SPEED, 0.05f, 0.052f);
        Assert.True(enemy.transform.position.x > 1);
        Host.Run("wait 10");
        Assert.InRange(Player.LATERAL_SPEED, 0.04f, 0.05f);
        Host.Run("touch 700 100 60");
        Assert.True(Player.LATERAL_SPEED < -0.04f);
        Host.Run("touch 100 100 60");
        Assert.True(Player.LATERAL_SPEED > 0.04f);
    }

    [Fact]
    public void AnEnemyThatPassesComesBackAtZ35With10MoreHealth()
    {
        var enemy = StartRound()[0];
        // Just short of the player's -10, it is moved to z 35 within one frame; shot down after
        // that, it logs 10 and adds no money.
        enemy.transform.position = new Vector3(3, 0, -9.99f);
        Host.Run("wait 1");
        Assert.Equal(35, enemy.transform.position.z);
        enemy.transform.position = new Vector3(0, 0, 5);
        Host.Run("key Space 80");
        Assert.Contains("log: 10", output.ToString());
        Assert.Equal(0, PlayInterface.money);
    }

    [Fact]
    public void TheRoundEndsWhenAnEnemyReachesThePlayerOrOnEscape()
    {
        // At z -9.26 in line with the player, it ends the round within one frame.
        StartRound()[0].transform.position = new Vector3(0, 0, -9.26f);
        Host.Run("wait 1");
        Assert.Equal("result", Host.level);
        Host.Load("game");
        Host.Run("key Escape");
        Assert.Equal("result", Host.level);
    }

    [Fact]
    public void PauseStopsEverythingAndResumes()
    {
        var enemy = StartRound()[0];
        // A click at (20, 20) pauses, and the next one resumes.
        Host.Run("click 20 20");
        var z = enemy.transform.position.z;
        Host.Run("wait 10");
        Assert.Equal(z, enemy.transform.position.z);
        Assert.Contains("animation: Enemy stops", output.ToString());
        Host.Run("click 20 20");
        Host.Run("wait 1");
        Assert.True(enemy.transform.position.z < z);
        Assert.Contains("animation: Enemy plays walk", output.ToString());
    }
}
