/*
 * Loads the menu and clicks at x 100, checking the level that each button height asks for, that y
 * 400 quits, and that one frame prints the banked money and the ad banner's settings.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Theory]
    [InlineData(50, "game")]
    [InlineData(180, "weapon")]
    [InlineData(300, "options")]
    public void AButtonLoadsItsLevel(int y, string level)
    {
        Host.Load("menu");
        Host.Run($"click 100 {y}");
        Assert.Equal(level, Host.level);
    }

    [Fact]
    public void TheQuitButtonEndsTheProgram()
    {
        Host.Load("menu");
        Host.Run("click 100 400");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void ShowsTheBankedMoneyAndHandsTheAdBannerItsSettings()
    {
        Global.MONEY = 1234;
        Host.Load("menu");
        Host.Run("wait 1");
        Assert.Contains("MONEY: 1234", output.ToString());
        Assert.Contains("ad banner: publisherId YOUR_ADMOB_AD_UNIT_ID, testDevice test_device_code_here, refreshRate 60", output.ToString());
    }
}
