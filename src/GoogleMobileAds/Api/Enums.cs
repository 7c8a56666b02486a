/*
 * Names two banner positions and three gender values for the ads API.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
