using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Stores the Gender type of a user.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
