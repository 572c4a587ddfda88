/*
 * Switches between two views when the "ching" button is pressed, and runs the death-and-revive
 * flow for the player through a rewarded video ad. The act flag drives both. Update applies it
 * every frame: when true it enables the Testm chase camera and shows g2, when false it shows g1.
 * On death the player is reset, hidden and time is frozen. A rewarded video brings the player
 * back, while an ad that is closed without a reward, or that never loaded, reloads the current
 * scene.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
public class Chingcam : MonoBehaviour
{ private Testm chasecam;

    public GameObject g1;
    public GameObject g2;
    public GameObject player;
    public bool ching;
    /// <summary>
    /// Set by the reward callback and read when the ad closes, to choose reviving over reloading.
    /// It is cleared after a revive.
    /// </summary>
    private bool seeads;
    private  Contral_of_plan backpl;


    public Transform playerstartpoint;

    private RewardBasedVideoAd rewardBasedVideo;



    /// <summary>
    /// Build index of the active scene, captured in Start so that reloads restart this same scene.
    /// </summary>
    private int thisscen;

    bool act=true;

    // Use this for initialization
    void Start()
    {
        thisscen = SceneManager.GetActiveScene().buildIndex;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardBasedVideo();
        // These handlers are removed again in OnDestroy.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        player = GameObject.FindGameObjectWithTag("Player");
        backpl = player.GetComponent<Contral_of_plan>();
        chasecam = player.GetComponent<Testm>();
        if (act)
        {
            g1.SetActive(false);
            g2.SetActive(true);
        }
        else
        {
            g2.SetActive(false);
            g1.SetActive(true);
        }


    }
    //****************************************reward video add*****************************************
    private void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
            AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        seeads = true;
    }
    //**************************************end reward video*******************************************


    // Update is called once per frame
    void Update()
    {
        // Nothing to switch once the player has been destroyed.
        if (player == null) return;

        // GetButtonDown is true only in the frame of the press, so each press flips act exactly
        // once.
        ching = CrossPlatformInputManager.GetButtonDown("ching");
        if (ching)
        {
            if (!act)
            {
                act = true;
            }
            else
            {
                act = false;
            }
        }

        if (!act)
        {
            chasecam.enabled = false;
            g1.SetActive(true);
            g2.SetActive(false);
        }
        else
        {
            chasecam.enabled = true;
            g1.SetActive(false);
            g2.SetActive(true);
        }

    }

    /// <summary>
    /// Position and stats are reset first, so both outcomes resume from the start point with full
    /// values. If an ad is loaded, time stays frozen until HandleRewardBasedVideoClosed runs;
    /// otherwise the player is restored and the scene is reloaded at once.
    /// </summary>
    public void playergetkilled()
    {
        player.transform.position = playerstartpoint.transform.position;
       
        backpl.heth_of_player = 100;
        backpl.maxjar = 200;
        Start_fire.pult_you_have = 1000;
        Cam_recast_enamy.number_of_rocket = 8;
        act = true;

        player.SetActive(false);
        OnApplicationPause(true);
        if (rewardBasedVideo.IsLoaded())
        {
            // Removing the handler before adding it keeps a single reward handler attached,
            // however many times the player dies.
            rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.Show();
        }
        else
        {
            playergetback();
            SceneManager.LoadScene(thisscen);
        }

    }
    public void playergetback()
    {
        Debug.Log("playergetbackplayergetback");
        // Reactivation uses this component's enabled flag. Setting act to false means the next
        // Update turns off the chase camera and shows g1.
        player.SetActive(enabled);
        OnApplicationPause(false);
        act = false;
    }

    /// <summary>
    /// Unity also calls this on its own pause messages. A timeScale of 0 halts all movement scaled
    /// by deltaTime until it is set back to 1.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            Time.timeScale = 1.0f;
        }
        if (pause)
        {
            Time.timeScale = 0.0f;
        }
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        if (seeads) {
            // A new ad is requested after each reward, so the next death has one to show.
            RequestRewardBasedVideo();
            playergetback();
            seeads = false;
        }
        else
        {
            SceneManager.LoadScene(thisscen);
        }
    }

    // The ad object outlives the scene, so its handlers go with this component.
    void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
    }
}
