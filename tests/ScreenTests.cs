/*
 * Checks the result, store and options levels through Host clicks and touches, and what they leave
 * in Global and PlayerPrefs for the menu and the next round. Each test sets the banked money in
 * Global.MONEY before it loads a level.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : HostTest
{
    [Fact]
    public void TheResultBanksTheRoundsMoneyAndAClickAfterARelease()
    {
        Global.MONEY = 100;
        Host.Load("game");
        Host.Run("wait 1");
        // Set after the first frame, so the round ends with 250 and the result banks 100 + 250 =
        // 350.
        PlayInterface.money = 250;
        Host.Run("key Escape");
        // A click straight after the round stays on the result; after a frame with no input, a
        // touch goes to the menu.
        Host.Run("click 5 5");
        Assert.Equal("result", Host.level);
        Assert.Equal(350, Global.MONEY);
        Assert.Contains("moneyVal: 350", output.ToString());
        Host.Run("wait 1");
        Host.Run("touch 5 5");
        Assert.Equal("menu", Host.level);
    }

    [Fact]
    public void TheStoreSellsAndSelectsBowsAndTheNextRoundUsesTheSelectedOne()
    {
        Global.MONEY = 6000;
        Host.Load("weapon");
        // Buys the bow at (500, 200) for 5000; the one at (500, 340) costs 50000 and is refused,
        // and the click at (400, 200) leaves bow 0 selected.
        Host.Run("click 500 200");
        Host.Run("click 500 340");
        Host.Run("click 400 200");
        Assert.Equal(0, Global.BOW_SELECTED);
        Host.Run("click 560 200");
        Assert.Equal(1000, Global.MONEY);
        Assert.Equal(2, Global.BOW_SELECTED);
        Assert.Equal(new Vector3(0.725f, 0.57f, 200), ((WeaponStore)GameObject.level[0]).littleframe.transform.position);
        Assert.Contains("MONEY: 1000", output.ToString());
        Assert.Contains("frame3 shown", output.ToString());
        Assert.DoesNotContain("frame4 shown", output.ToString());
        Host.Run("click 700 40");
        Assert.Equal("menu", Host.level);
        Host.Load("game");
        ((Player)GameObject.level[0]).BOW3.transform.position = new Vector3(1, 1, -10);
        Host.Run("wait 1");
        Assert.Equal(1, GameObject.Find("bow").transform.position.x);
        Assert.Equal(2, Global.DAMAGE);
        Assert.Equal(0.84f, Global.TIME_TO_SHOT);
    }

    [Theory]
    [InlineData(340, 200, 1000, "BOW2")]
    [InlineData(500, 200, 5000, "BOW3")]
    [InlineData(180, 340, 10000, "BOW4")]
    [InlineData(340, 340, 20000, "BOW5")]
    [InlineData(500, 340, 50000, "BOW6")]
    public void ABowIsBoughtOnceForItsCostAndNotForLess(int x, int y, int cost, string bow)
    {
        // One short of the cost buys nothing, the full cost buys it and leaves 0, and a second
        // purchase is not charged.
        Global.MONEY = cost - 1;
        Host.Load("weapon");
        Host.Run($"click {x} {y}");
        Assert.Equal(0, PlayerPrefs.GetInt(bow));
        Assert.Equal(cost - 1, Global.MONEY);
        Global.MONEY = cost;
        Host.Run($"click {x} {y}");
        Assert.Equal(1, PlayerPrefs.GetInt(bow));
        Assert.Equal(0, Global.MONEY);
        Global.MONEY = cost;
        Host.Run($"click {x} {y}");
        Assert.Equal(cost, Global.MONEY);
    }

    [Fact]
    public void OptionsToggleTheSoundsWhichTheNextRoundHonoursAndResetTheStore()
    {
        Global.MONEY = 500;
        Global.BOW3 = 1;
        Global.BOW_SELECTED = 2;
        Host.Load("options");
        // Each click flips its setting: SND and SFX go to 1 here and SND back to 0 below, and the
        // next round then plays no sound.
        Host.Run("click 70 350");
        Host.Run("click 330 350");
        Assert.Equal(1, Global.SND);
        Assert.Equal(1, Global.SFX);
        Host.Run("click 690 350");
        Assert.Equal(0, Global.MONEY);
        Assert.Equal(0, Global.BOW3);
        Assert.Equal(0, Global.BOW_SELECTED);
        Host.Run("click 700 40");
        Assert.Equal("menu", Host.level);
        Host.Load("game");
        Host.Run("wait 1");
        Assert.DoesNotContain("sound:", output.ToString());
        Host.Load("options");
        Host.Run("click 70 350");
        Assert.Equal(0, Global.SND);
    }
}
