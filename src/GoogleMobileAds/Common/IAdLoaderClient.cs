using System;

namespace GoogleMobileAds.Common
{
    // The AdLoader client interface.
    public interface IAdLoaderClient
    {
        // Event fired when an ad fails to load.
        event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Event fired when a custom native template ad is loaded.
        event EventHandler<Api.CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        // Loads an ad for the given AdRequest
        void LoadAd(Api.AdRequest request);
    }
}
