using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Ad position specifies where a banner ad will be placed in a banner view.
    public enum AdPosition
    {
        /// <summary>
        /// Later members count up from 0, so Bottom is 1 and Center is 6.
        /// </summary>
        Top = 0,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    // Platform-independent representation of AdRequest.Builder's gender.
    public enum Gender
    {
        /// <summary>
        /// 0 is also the value of an unset field.
        /// </summary>
        Unknown = 0,
        Male,
        Female
    }

    // Specifies the type of templated native ad.
    //
    // NOTE: The CustomTemplate type applies to custom templated native ads
    // defined in the UI.
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only native ad type, with value 0.
        /// </summary>
        CustomTemplate = 0,
    }

};
