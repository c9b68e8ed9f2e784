// Stand-in for the IAS ad banner service: there are no ads here, so it shows nothing.
public static class IAS_Manager
{
    public static void RefreshBanners(int bannerType, int bannerCount, bool forceChange, object callback) { }
}
