/*
 * Sets up Adivery ads when the tapsell_ads component on the same object has its tapsell_ads_ flag
 * off: a rewarded video is always prepared, and a bottom banner is loaded and refreshed only while
 * ads have not been removed by purchase. Load and error callbacks record availability in static
 * flags on tapsell_ads. A banner load immediately tries to display the banner and adjust the
 * screen through tapsell_ads. A rewarded video that pays out ends in a message shown by the payam_
 * component found through mored.
 */
using UnityEngine;
using System.Collections;
using AdiveryUnity;
using CodeStage.AntiCheat.ObscuredTypes;


public class adivery_ads : MonoBehaviour
{
	public string TAPSELLPLUS_KEY;
	public string ZONE_ID_rewarded_video;
    public string ZONE_ID_ani_banner;
    public string ZoneID_standard_bannèr;
    AdiveryListener listener_rewarded_video;
	AdiveryListener ani_banner_listener;
    BannerAd bannerAd;


    void Start()
	{
       
        if (!GetComponent<tapsell_ads>().tapsell_ads_)
        {
            // Availability starts as false, and OnRewardedLoaded reports true once the ad arrives.
            GetComponent<tapsell_ads>().there_is_rewarded_video(false);
            Adivery.Configure(TAPSELLPLUS_KEY);
            // Both branches register the same rewarded-video listener, and only the else branch
            // creates the banner and its refresh loop.
            if (ads_are_removed_by_iap())//dg niaz be inke ad request bekhore chon user iap kharide
            {
                Adivery.PrepareRewardedAd(ZONE_ID_rewarded_video);
                listener_rewarded_video = new AdiveryListener();
                listener_rewarded_video.OnError += OnError;
                listener_rewarded_video.OnRewardedAdLoaded += OnRewardedLoaded;
                listener_rewarded_video.OnRewardedAdClosed += OnRewardedClosed;
                Adivery.AddListener(listener_rewarded_video);

                //dg niaz be request kardan ad banner nist
            }
            else//user iap nakharide
            {
                Adivery.PrepareRewardedAd(ZONE_ID_rewarded_video);
                listener_rewarded_video = new AdiveryListener();
                listener_rewarded_video.OnError += OnError;
                listener_rewarded_video.OnRewardedAdLoaded += OnRewardedLoaded;
                listener_rewarded_video.OnRewardedAdClosed += OnRewardedClosed;
                Adivery.AddListener(listener_rewarded_video);
                bannerAd = new BannerAd(ZoneID_standard_bannèr, BannerType.BANNER, BannerPosition.BOTTOM);
                bannerAd.OnAdLoaded += OnBannerAdLoaded;
                bannerAd.LoadAd();
                // The loop uses bannerAd, so it must start only after the banner is created here.
                StartCoroutine(try_if_there_is_not_standard_banner());
            }
        }
	}

    /// <summary>
    /// Runs forever: every 50 seconds it hides the banner, waits half a second, destroys it and
    /// loads a new one with the load handler attached again, so the first refresh comes 50 seconds
    /// after Start.
    /// </summary>
    public IEnumerator try_if_there_is_not_standard_banner()
    {
        while (true)
        {
            yield return new WaitForSeconds(50);
            bannerAd.Hide();
            yield return new WaitForSeconds(0.5f);
            bannerAd.Destroy();
            //set banner ad for display
            bannerAd = new BannerAd(ZoneID_standard_bannèr, BannerType.BANNER, BannerPosition.BOTTOM);
            bannerAd.OnAdLoaded += OnBannerAdLoaded;
            bannerAd.LoadAd();
        }

    }

    void Update()
    {
       
    }

    public void get_reward()
    {
        StartCoroutine(GetComponent<mored>().daryafte_mored("payam").GetComponent<payam_>().payam_nomayesh_bede("jayeze"));
    }
    public bool ads_are_removed_by_iap()
    {
        // The stored flag defaults to true, so with no saved value ads count as active and this
        // returns false.
        if(ObscuredPrefs.GetBool("ads_active", true))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public void Request_rewarded_video()
    {
        
    }

    public void OnRewardedLoaded(object caller, string placementId)
    {
        //In this callback, ad has been loaded successfully.
        tapsell_ads.there_is_rewarded_video_ = true;
        // Sets the static flag and also notifies the component instance.
        GetComponent<tapsell_ads>().there_is_rewarded_video(true);
    }

    public void OnRewardedClosed(object caller, AdiveryReward reward)
    {
        // The reward is granted only when the ad reports it as earned, so closing early grants
        // nothing.
        if (reward.IsRewarded)
        {
            get_reward();
        }
    }

    public void OnError(object caller, AdiveryError args)
    {
        // Any error delivered to the rewarded listener marks the rewarded video as unavailable.
        tapsell_ads.there_is_rewarded_video_ = false;
    }






    //for ani banner
    public void Request_ani_banner()
    {
      
    }
    public void OnInterstitialAdLoaded(object caller, string placementId)
    {
        tapsell_ads.there_is_ani_banner_ = true;

    }

    public void OnError_ani_banner(object caller, AdiveryError error)
    {
        Debug.Log("placement: " + error.PlacementId + " error: " + error.Reason);
           
        tapsell_ads.there_is_ani_banner_ = false;
       
    }

    public void Request_standard_banner()
    {

    }

    public void OnBannerAdLoaded(object caller, System.EventArgs args)
    {
        //It is time to show your ad to your users.
        tapsell_ads.there_is_standard_banner_ = true;
        display_standard_banner();
    }


    public void Show_rewarded_video()
    {
        // Showing is skipped silently when the zone has not loaded.
        if(Adivery.IsLoaded(ZONE_ID_rewarded_video)) Adivery.Show(ZONE_ID_rewarded_video);
    }

    public void Show_ani_banner()
    {
        if (Adivery.IsLoaded(ZONE_ID_ani_banner)) Adivery.Show(ZONE_ID_ani_banner);
    }
    

    public void display_standard_banner()
    {
        // Both checks are needed, because a banner loaded before a purchase stays hidden once ads
        // are removed.
        if (!ads_are_removed_by_iap() && tapsell_ads.there_is_standard_banner_)
        {
            bannerAd.Show();
            GetComponent<tapsell_ads>().make_screen_suitable_for_standard_banner();
        }
          
    }

    public void hide_display_standard_banner()
    {
        // The loaded flag is left set, so display_standard_banner can show the banner again.
        bannerAd.Hide();

        GetComponent<tapsell_ads>().make_screen_suitable_for_no_standard_banner();
    }
}
