/*
 * Declares an empty AdSize value type passed when a banner view is created.
 */
namespace GoogleMobileAds.Api
{
    public struct AdSize
    {
    }
}
