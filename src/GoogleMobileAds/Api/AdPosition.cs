using UnityEngine;

using GoogleMobileAds;


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an Ad Position preference with regards to the layout of the activity.
    /// </summary>
    public enum AdPosition {
       Top,
       Bottom
    }
}
