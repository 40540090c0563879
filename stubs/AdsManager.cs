// A stand-in for the ad package: its banner calls do nothing.
namespace AdvertisingPack.AdsManager;

public static class Banner
{
    public static void Show()
    {
    }

    public static void Hide()
    {
    }
}
