// Stand-in for the ad service (AdMob and rewarded video). It prints each request; no ad is shown,
// so no reward is ever granted.
using System;

public static class Ads
{
    public static bool bShowAdmobIng = false;
    public static bool HasPlayedGame = false;
}

public static class AdsManager
{
    public static void ShowRewardAds(int type)
    {
        Console.WriteLine("[ads] ShowRewardAds " + type);
    }

    public static void ShowRewardAds()
    {
        Console.WriteLine("[ads] ShowRewardAds");
    }

    public static void ShowAdsLc()
    {
        Console.WriteLine("[ads] ShowAdsLc");
    }

    public static void ShowBanner()
    {
        Console.WriteLine("[ads] ShowBanner");
    }

    public static void HideBanner()
    {
        Console.WriteLine("[ads] HideBanner");
    }
}
