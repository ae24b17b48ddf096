// Stand-in for the ad plugin's AdBannerObserver, an ad service that is not rebuilt here:
// it writes one line with what it was given and shows no ad.
using System;

public static class AdBannerObserver
{
    public static void Initialize(string publisherId, string testDevice, float refreshRate)
    {
        Console.WriteLine($"ad banner: publisherId {publisherId}, testDevice {testDevice}, refreshRate {refreshRate}");
    }
}
