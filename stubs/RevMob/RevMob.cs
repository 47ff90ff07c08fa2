// Stand-in for the RevMob ad SDK: an ad service is not rebuilt. No real ads and no network; each ad
// shown prints one line.
using System;
using System.Collections.Generic;

public class RevMob
{
    public static RevMob Start(Dictionary<string, string> appIds)
    {
        return new RevMob();
    }

    public void ShowFullscreen()
    {
        Console.WriteLine("Ad: fullscreen");
    }

    public RevMobIOSBanner CreateBanner()
    {
        return new RevMobIOSBanner();
    }
}

public class RevMobIOSBanner
{
    public void Show()
    {
        Console.WriteLine("Ad: banner");
    }
}
