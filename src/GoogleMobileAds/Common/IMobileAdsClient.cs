namespace GoogleMobileAds.Common
{
    // The MobileAds client interface.
    public interface IMobileAdsClient
    {
        // Initializes the ads SDK with the given application ID.
        void Initialize(string appId);

        // Sets the device's current volume as a percentage of the max volume,
        // where 0.0 is muted and 1.0 is maximum volume.
        void SetApplicationVolume(float volume);

        // Sets whether the application is muted, so no sound can be played.
        void SetApplicationMuted(bool muted);

        // Sets whether the iOS application should be paused when an
        // interstitial or rewarded video is presented.  
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
