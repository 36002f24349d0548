// Stand-in for the ad service, not the service: no ad is ever loaded or shown here.
public static class AdMob
{
    public static InterstitialAd interstitial = new InterstitialAd();

    public static void showInterstitialAd()
    {
    }
}
