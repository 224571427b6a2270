// Stand-in for the Bribevia ads SDK (interstitial ads, the more-games list, share, rate popup); there is no ad network here, so each call writes one line saying what was asked.
using System;

public enum GameState { MENU, LEVEL_COMPLETE }

public class BribeviaAdsManager
{
    public static readonly BribeviaAdsManager Instance = new BribeviaAdsManager();

    public bool IsMoreGamesShowing;

    public void ShowAd(GameState state)
    {
        Console.WriteLine("ad: " + state);
    }

    public void ShowMoreGames()
    {
        IsMoreGamesShowing = true;
        Console.WriteLine("more games: shown");
    }

    public void Share()
    {
        Console.WriteLine("share");
    }

    public void ShowRatePopup()
    {
        Console.WriteLine("rate popup");
    }
}
