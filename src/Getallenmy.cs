/*
 * Manages a level scene and its Google Mobile Ads. Start shows a bottom banner, loads an
 * interstitial, and loads a rewarded video on the shared RewardBasedVideoAd instance, hooking its
 * closed and rewarded events. Update returns to scene 0 on the Android back key. Otherwise it
 * counts the objects tagged "enamy"; when none are left it calls youwin and loads the next build
 * index. youwin shows whichever ads are loaded and raises the saved "level" that unlocks menu
 * buttons. OnDestroy releases the scene's ads and unhooks the handlers.
 */
using System .Collections;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Getallenmy : MonoBehaviour
{
    [SerializeField] GameObject[] enamy;
    int level;
    BannerView bannerView;
    private InterstitialAd interstitial;
    int savedlevel;
    private RewardBasedVideoAd rewardBasedVideo;
    int thisscen;
    // Start is called before the first frame update
    void Start()
    {
        thisscen = SceneManager.GetActiveScene().buildIndex;
        savedlevel = PlayerPrefs.GetInt("level", 1);
        this.RequestBanner();
        string appId = "YOUR_ADMOB_APP_ID";
        string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        this.interstitial = new InterstitialAd(interstitialId);
        MobileAds.Initialize(appId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.RequestRewardBasedVideo();
        // The build index is compared with level numbers in youwin, so scenes 1–4 are taken to be
        // levels 1–4.
        level = SceneManager.GetActiveScene().buildIndex;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
    }
    private void RequestRewardBasedVideo()
    {
        string videoid = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, videoid);
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "User rewarded with: " + amount.ToString() + " " + type);
    }
    void RequestBanner()
    {
        string adsId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adsId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request= new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }
    // Update is called once per frame
    void Update()
    {
        if (Application .platform == RuntimePlatform.Android)
        {
            // GetKey is true every frame while the key is held. The return skips the enemy check
            // for the frame that loads scene 0.
            if (Input.GetKey(KeyCode.Escape))
            {
                SceneManager.LoadScene(0);
                return;
            }
        }
        // Tags are searched each frame, so an enemy counts as gone once it is destroyed or
        // untagged.
        enamy = GameObject.FindGameObjectsWithTag("enamy");

        if (enamy.Length == 0)
        {
            // youwin runs once, then the next build index loads.
            youwin();
            thisscen = thisscen + 1;
            SceneManager.LoadScene(thisscen);
            
        }
    }
    public void youwin()
    {
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        this.showviduo();
        // The saved level only goes up. Winning scene 2 with a saved level of 2 stores 3, while
        // replaying scene 1 with a saved 3 leaves 3 in place.
        if (level == 1 && savedlevel <2)
        {
            PlayerPrefs.SetInt("level", 2);

        }
        if (level == 2 && savedlevel < 3)
        {
           Debug.Log("you win");
            PlayerPrefs.SetInt("level", 3);

        }
        if (level == 3 && savedlevel < 4)
        {
            PlayerPrefs.SetInt("level", 4);

        }
        // Scene 4 stores 5 with no check against the saved value.
        if (level == 4)
        {
            PlayerPrefs.SetInt("level", 5);

        }
        
    }
     void showviduo()
    {
        
        if (this.rewardBasedVideo.IsLoaded())
        {
            // Taken off before it is added again, so the handler from Start is not doubled.
            this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
            this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            this.rewardBasedVideo.Show();
        }
        else
        {
            // Without a loaded video, this call loads thisscen, which youwin's caller has not yet
            // advanced.
            SceneManager.LoadScene(thisscen);
        }
    }
    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        // The video is requested again once it closes, so one is ready for the next win.
        this.RequestRewardBasedVideo();
    }

    // Each scene makes its own ads; the shared video ad keeps no handler of a destroyed scene.
    void OnDestroy()
    {
        this.bannerView.Destroy();
        this.interstitial.Destroy();
        this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
    }
}
