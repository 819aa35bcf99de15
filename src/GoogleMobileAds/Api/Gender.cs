using UnityEngine;

using GoogleMobileAds;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents gender targeting for an an ad request.
    /// </summary>
    public enum Gender
    {
        Unknown, Male, Female
    }
}
