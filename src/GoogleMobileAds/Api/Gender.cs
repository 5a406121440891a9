/*
 * Gender values; default(Gender) is Unknown, the first member, 0.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
