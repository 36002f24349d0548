// Stand-in for the ad service's banner, not the service: it only records whether the banner is shown.
public static class BannerAddControl
{
    public static bool BannerShown;

    public static void HideBanner2()
    {
        BannerShown = false;
    }

    public static void ShowBanner2()
    {
        BannerShown = true;
    }
}
