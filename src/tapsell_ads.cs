/*
 * Drives the Tapsell Plus ad SDK: when enabled, Start hides the rewarded button, initializes the
 * SDK and starts a loop that re-requests the rewarded video once initialized. A successful
 * initialize requests all four zones; each request callback stores its response id and sets a
 * static availability flag, and failures schedule a delayed retry through try_after_error. Show
 * methods pass the stored response ids back, and after a full-screen ad closes or fails, its flag
 * is cleared and a replacement is requested at once. The standard banner is shown as soon as it
 * loads, and kept displayed only while ads are not removed by purchase.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using TapsellPlusSDK;
using UnityEngine;

public class tapsell_ads : MonoBehaviour
{

    /// <summary>
    /// Checked only in Start: when false, Start neither initializes the SDK nor starts the request
    /// loop.
    /// </summary>
    public bool tapsell_ads_;

    /// <summary>
    /// Activated and deactivated by there_is_rewarded_video, so its visibility follows whether a
    /// rewarded ad is loaded.
    /// </summary>
    public GameObject rewarded_button;

    /// <summary>
    /// Key handed to TapsellPlus.Initialize; must be set in the Inspector.
    /// </summary>
    public string TAPSELLPLUS_KEY;
    /// <summary>
    /// Zone ids for the four ad slots, each used only by its own Request method.
    /// </summary>
    public string ZONE_ID_rewarded_video;
    public string ZONE_ID_ani_video;
    public string ZONE_ID_ani_banner;
    public string ZoneID_standard_bannèr;

    //time delays for certain codes
    public float delay_after_error_for_request_or_initialize = 40;
    /// <summary>
    /// Period of request_ads_repeatly_with_delay; the first rewarded request from that loop also
    /// waits one full period.
    /// </summary>
    public float delay_for_request_ads_after_a_while = 120;
    /// <summary>
    /// Period of initialize_sdk_repeatly_with_delay; each pass initializes again even if
    /// initialized_sdk is already true.
    /// </summary>
    public float delay_for_try_initialize_sdk_after_a_while = 240;


    /// <summary>
    /// Response id from the latest successful request of each zone, overwritten on every new
    /// success and passed back to the SDK by the show methods; null until a request succeeds.
    /// </summary>
    string _responseId_rewarded_video;
    string _responseId_ani_video;
    string _responseId_ani_banner;
    string _responseId_standard_banner;

    /// <summary>
    /// Set only by the success callback of initialize_sdk; request_ads_repeatly_with_delay waits
    /// for it before requesting.
    /// </summary>
    public static bool initialized_sdk = false;
    /// <summary>
    /// Static availability flags shared by all instances and readable from other scripts; these are
    /// written by the there_is_ setter methods of this class.
    /// </summary>
    public static bool there_is_rewarded_video_ = false;
    public static bool there_is_ani_video_ = false;
    public static bool there_is_ani_banner_ = false;
    public static bool there_is_standard_banner_ = false;



    // Start is called before the first frame update
    void Start()
    {
        // Clearing the rewarded flag first hides the button until a video actually loads.
        if (tapsell_ads_)
        {
            there_is_rewarded_video(false);

            // The request loop starts whether or not initialization succeeds; it only issues
            // requests once initialized_sdk is true.
            initialize_sdk();
            StartCoroutine(request_ads_repeatly_with_delay());
        }
    }



    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Fetches the "payam" object through the mored component on this GameObject and runs its
    /// payam_nomayesh_bede coroutine with "jayeze"; the coroutine is hosted by this component, so
    /// disabling or destroying this object stops it. Called from the reward callback of
    /// Show_rewarded_video.
    /// </summary>
    public void get_reward()
    {
        StartCoroutine(GetComponent<mored>().daryafte_mored("payam").GetComponent<payam_>().payam_nomayesh_bede("jayeze"));
    }

    /// <summary>
    /// Updates the static flag and the button's active state together, so calling this keeps the
    /// two in step.
    /// </summary>
    public void there_is_rewarded_video(bool there_is)
    {
        there_is_rewarded_video_ = there_is;
        rewarded_button.SetActive(there_is);
    }
    /// <summary>
    /// Unlike the rewarded setter, this and the next two only set their static flag and touch no
    /// UI.
    /// </summary>
    public void there_is_ani_video(bool there_is)
    {
        there_is_ani_video_ = there_is;
    }
    public void there_is_ani_banner(bool there_is)
    {
        there_is_ani_banner_ = there_is;
    }
    public void there_is_standard_banner(bool there_is)
    {
        there_is_standard_banner_ = there_is;
    }

    /// <summary>
    /// Reads "ads_active" through ObscuredPrefs with a default of true, so ads count as removed
    /// only once that key has been stored as false.
    /// </summary>
    public bool ads_are_removed_by_iap()
    {
        return !ObscuredPrefs.GetBool("ads_active", true);
    }

    /// <summary>
    /// Endless loop: every delay_for_try_initialize_sdk_after_a_while seconds it calls
    /// initialize_sdk, which on success requests all four zones again; it ends only when the
    /// coroutine is stopped or its host is disabled or destroyed.
    /// </summary>
    public IEnumerator initialize_sdk_repeatly_with_delay()
    {
        while (true)
        {
            yield return new WaitForSeconds(delay_for_try_initialize_sdk_after_a_while);
            initialize_sdk();
        }
    }

    /// <summary>
    /// Every period, if initialized, requests a rewarded video even when one is already loaded,
    /// refreshing the stored response id. Example with 120: requests fire at about 120, 240 and 360
    /// seconds after Start. WaitForSeconds uses scaled time, so a timeScale of 0 pauses the loop.
    /// </summary>
    public IEnumerator request_ads_repeatly_with_delay()
    {
        while (true)
        {
            yield return new WaitForSeconds(delay_for_request_ads_after_a_while);

            if (initialized_sdk)
            {
                Request_rewarded_video();
            }
        }
    }

    /// <summary>
    /// Called by display_standard_banner right after DisplayStandardBannerAd; its body is empty.
    /// </summary>
    public void make_screen_suitable_for_standard_banner()
    {

    }
    /// <summary>
    /// Called by hide_display_standard_banner right after HideStandardBannerAd; its body is empty.
    /// </summary>
    public void make_screen_suitable_for_no_standard_banner()
    {

    }


    /// <summary>
    /// Waits delay_after_error_for_request_or_initialize seconds, then reruns the step named by
    /// type; an unknown type does nothing. Each call is one retry, but a failed retry schedules
    /// another through its own error callback, so with the default 40 a failing zone is retried
    /// about every 40 seconds until it succeeds.
    /// </summary>
    public IEnumerator try_after_error(string type)
    {
        yield return new WaitForSeconds(delay_after_error_for_request_or_initialize);
        // Plain ifs rather than else-ifs, but the strings are distinct, so at most one branch
        // runs.
        if (type == "initialize")
        {
            initialize_sdk();
        }
        if (type == "rewarded")
        {
            Request_rewarded_video();
        }
        if (type == "ani-video")
        {
            Request_ani_video();
        }
        if (type == "ani-banner")
        {
            Request_ani_banner();
        }
        if (type == "standard-banner")
        {
            Request_standard_banner();
        }
        // A show failure also leads to a fresh banner request, the same as a request failure.
        if (type == "standard-banner-error-in-show")
        {
            Request_standard_banner();
        }
    }


    /// <summary>
    /// On success, the rewarded video, the two interstitial zones and the standard banner are
    /// requested.
    /// </summary>
    public void initialize_sdk()
    {
        // On failure, initialization is retried once after the error delay; that retry's own
        // failure schedules the next, so attempts repeat until one succeeds.
        TapsellPlus.Initialize(TAPSELLPLUS_KEY,
                                     (adNetworkName) =>
                           {
                               Debug.Log(adNetworkName + " Initialized Successfully.");

                               // Set before the requests so the periodic loop can start requesting
                               // rewarded videos as well.
                               initialized_sdk = true;
                               Request_rewarded_video();
                               Request_ani_video();
                               Request_ani_banner();
                               Request_standard_banner();
                           },
                                     (error) =>
                           {
                               Debug.Log(error.ToString());
                               StartCoroutine(try_after_error("initialize"));
                           });
    }

    /// <summary>
    /// On failure with no video loaded, the flag is cleared, which also hides the button, and a
    /// retry is scheduled; a video already loaded stays shown.
    /// </summary>
    public void Request_rewarded_video()
    {
        // A success overwrites any earlier response id, so Show_rewarded_video uses the most
        // recently loaded ad.
        TapsellPlus.RequestRewardedVideoAd(ZONE_ID_rewarded_video,
                                                    (tapsellPlusAdModel) =>
                                          {
                                              Debug.Log("on response " + tapsellPlusAdModel.responseId);

                                              _responseId_rewarded_video = tapsellPlusAdModel.responseId;
                                              there_is_rewarded_video(true);

                                          },
                                                    (error) =>
                                          {
                                              Debug.Log("Error " + error.message);

                                              // When a video is already loaded, a failed refresh
                                              // schedules no retry; only the periodic loop asks
                                              // again.
                                              if (!there_is_rewarded_video_)
                                              {
                                                  there_is_rewarded_video(false);
                                                  StartCoroutine(try_after_error("rewarded"));
                                              }

                                          });

    }

    /// <summary>
    /// Requests an interstitial for the ani-video zone; unlike the rewarded request, any failure
    /// clears the flag and schedules a retry, even if an earlier ad was loaded.
    /// </summary>
    public void Request_ani_video()
    {
        TapsellPlus.RequestInterstitialAd(ZONE_ID_ani_video,
                                                    (tapsellPlusAdModel) =>
                                          {
                                              Debug.Log("on response " + tapsellPlusAdModel.responseId);

                                              _responseId_ani_video = tapsellPlusAdModel.responseId;
                                              there_is_ani_video(true);

                                          },
                                                    (error) =>
                                          {
                                              Debug.Log("Error " + error.message);

                                              there_is_ani_video(false);
                                              StartCoroutine(try_after_error("ani-video"));

                                          });

    }


    /// <summary>
    /// Same flow as Request_ani_video, also through the interstitial request, but with the
    /// ani-banner zone, flag and response id.
    /// </summary>
    public void Request_ani_banner()
    {
        TapsellPlus.RequestInterstitialAd(ZONE_ID_ani_banner,
                                                    (tapsellPlusAdModel) =>
                                          {
                                              Debug.Log("on response " + tapsellPlusAdModel.responseId);

                                              _responseId_ani_banner = tapsellPlusAdModel.responseId;
                                              there_is_ani_banner(true);

                                          },
                                                    (error) =>
                                          {
                                              Debug.Log("Error " + error.message);

                                              there_is_ani_banner(false);
                                              StartCoroutine(try_after_error("ani-banner"));

                                          });

    }

    /// <summary>
    /// Requests a 320x50 banner; loading and showing are chained, since success calls
    /// show_standard_banner immediately. Failure clears the flag and retries after the error delay.
    /// </summary>
    public void Request_standard_banner()
    {
        TapsellPlus.RequestStandardBannerAd(ZoneID_standard_bannèr,
                                                    TapsellPlusBannerType.BANNER_320x50,
                                                    (tapsellPlusAdModel) =>
                                          {
                                              Debug.Log("on response " + tapsellPlusAdModel.responseId);

                                              _responseId_standard_banner = tapsellPlusAdModel.responseId;

                                              // The flag is set before showing because
                                              // display_standard_banner, run from the open
                                              // callback, checks it.
                                              there_is_standard_banner(true);
                                              show_standard_banner();
                                          },
                                                    (error) =>
                                          {
                                              Debug.Log("Error " + error.message);
                                              there_is_standard_banner(false);

                                              StartCoroutine(try_after_error("standard-banner"));
                                          });

    }




    /// <summary>
    /// Shows the stored rewarded ad; the reward callback grants the reward through get_reward. Both
    /// the close and error callbacks clear the flag, hiding the button, and request a replacement
    /// immediately rather than after the error delay.
    /// </summary>
    public void Show_rewarded_video()
    {
        TapsellPlus.ShowRewardedVideoAd(_responseId_rewarded_video,
                                                          (tapsellPlusAdModel) => { Debug.Log("onOpenAd " + tapsellPlusAdModel.zoneId); },
                                                          (tapsellPlusAdModel) =>
                                                    {
                                                        Debug.Log("onReward " + tapsellPlusAdModel.zoneId);

                                                        get_reward();
                                                    },
                                                          (tapsellPlusAdModel) =>
                                                    {
                                                        Debug.Log("onCloseAd " + tapsellPlusAdModel.zoneId);

                                                        there_is_rewarded_video(false);
                                                        Request_rewarded_video();
                                                    },
                                                          (error) =>
                                                    {
                                                        Debug.Log("onError " + error.errorMessage);

                                                        there_is_rewarded_video(false);
                                                        Request_rewarded_video();
                                                    });
    }


    /// <summary>
    /// Shows the stored ani-video interstitial; there is no reward callback, and both close and
    /// error clear the flag and request a new ad at once.
    /// </summary>
    public void Show_ani_video()
    {
        TapsellPlus.ShowInterstitialAd(_responseId_ani_video,
                                                          (tapsellPlusAdModel) => { Debug.Log("onOpenAd " + tapsellPlusAdModel.zoneId); },
                                                          (tapsellPlusAdModel) =>
                                                    {
                                                        Debug.Log("onCloseAd " + tapsellPlusAdModel.zoneId);

                                                        there_is_ani_video(false);
                                                        Request_ani_video();
                                                    },
                                                          (error) =>
                                                    {
                                                        Debug.Log("onError " + error.errorMessage);

                                                        there_is_ani_video(false);
                                                        Request_ani_video();
                                                    });
    }


    /// <summary>
    /// Same as Show_ani_video, but for the ani-banner response id and flag.
    /// </summary>
    public void Show_ani_banner()
    {
        TapsellPlus.ShowInterstitialAd(_responseId_ani_banner,
                                                          (tapsellPlusAdModel) => { Debug.Log("onOpenAd " + tapsellPlusAdModel.zoneId); },
                                                          (tapsellPlusAdModel) =>
                                                    {
                                                        Debug.Log("onCloseAd " + tapsellPlusAdModel.zoneId);

                                                        there_is_ani_banner(false);
                                                        Request_ani_banner();
                                                    },
                                                          (error) =>
                                                    {
                                                        Debug.Log("onError " + error.errorMessage);

                                                        there_is_ani_banner(false);
                                                        Request_ani_banner();
                                                    });
    }

    /// <summary>
    /// Places the banner at bottom center; the open callback hands over to display_standard_banner,
    /// which decides whether it stays visible. On error the flag is cleared and a new banner is
    /// requested after the error delay.
    /// </summary>
    public void show_standard_banner()
    {
        TapsellPlus.ShowStandardBannerAd(_responseId_standard_banner,
                                                    Gravity.BOTTOM,
                                                    Gravity.CENTER,
                                                    (tapsellPlusAdModel) =>
                                          {
                                              Debug.Log("onOpenAd " + tapsellPlusAdModel.zoneId);
                                              display_standard_banner();
                                          },
                                                    (error) =>
                                          {
                                              Debug.Log("onError " + error.errorMessage);

                                              there_is_standard_banner(false);
                                              StartCoroutine(try_after_error("standard-banner-error-in-show"));
                                          });
    }

    /// <summary>
    /// Displays only when ads are not removed by purchase and a banner is loaded, otherwise hides
    /// it; a purchase made after the banner loaded takes effect the next time this runs.
    /// </summary>
    public void display_standard_banner()
    {
        if (!ads_are_removed_by_iap() && there_is_standard_banner_)
        {
            TapsellPlus.DisplayStandardBannerAd();
            make_screen_suitable_for_standard_banner();
        }
        else
        {
            hide_display_standard_banner();
        }
    }

    /// <summary>
    /// Hides the banner through the SDK, then runs the no-banner layout hook; the availability flag
    /// is left unchanged.
    /// </summary>
    public void hide_display_standard_banner()
    {
        TapsellPlus.HideStandardBannerAd();
        make_screen_suitable_for_no_standard_banner();
    }

}
