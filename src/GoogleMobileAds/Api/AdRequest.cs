/*
 * Declares an empty AdRequest class that both ad clients take when loading.
 */
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
