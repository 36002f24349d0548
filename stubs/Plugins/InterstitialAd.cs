// Stand-in for the ad service, not the service: no interstitial is ever loaded here.
public class InterstitialAd
{
    public bool IsLoaded()
    {
        return false;
    }
}
