// Stand-in for the platform services: the store page, sharing, Google Play Games (achievements and
// leaderboards) and interstitials. It prints each request; GamePause and GameOver call their
// callback at once, as no interstitial is shown here.
using System;

public static class GameManager
{
    public static void RateGame()
    {
        Console.WriteLine("[platform] RateGame");
    }

    public static void OpenDownload(string packageId)
    {
        Console.WriteLine("[platform] OpenDownload " + packageId);
    }

    public static void ShareOther()
    {
        Console.WriteLine("[platform] ShareOther");
    }

    public static void unlockAchievement(string achievementId)
    {
        Console.WriteLine("[platform] unlockAchievement " + achievementId);
    }

    public static void ShowAchievementsRequested()
    {
        Console.WriteLine("[platform] ShowAchievements");
    }

    public static void submitScore(string leaderboardId, long score)
    {
        Console.WriteLine("[platform] submitScore " + leaderboardId + " " + score);
    }

    public static void ShowLeaderboardsRequested()
    {
        Console.WriteLine("[platform] ShowLeaderboards");
    }

    public static void GamePause(Callback callback)
    {
        Console.WriteLine("[platform] GamePause");
        callback();
    }

    public static void GameOver(Callback callback)
    {
        Console.WriteLine("[platform] GameOver");
        callback();
    }
}
