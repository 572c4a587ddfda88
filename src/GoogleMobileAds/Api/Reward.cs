using System;

namespace GoogleMobileAds.Api
{
    // Represents a reward granted for watching a video ad.
    public class Reward : EventArgs
    {
        public string Type { get; set; }

        /// <summary>
        /// Reward quantity as a double, interpreted together with Type.
        /// </summary>
        public Double Amount { get; set; }
    }
}
