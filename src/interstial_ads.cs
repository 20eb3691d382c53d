/*
 * Decides after each completed level whether to show an interstitial through the tapsell_ads
 * component on the same object. Each ad kind has two counters, one for levels and one for seconds.
 * Update adds frame time and each level completion adds one level. Showing a banner resets only
 * the banner counters, while showing a video resets both kinds. When banners and videos are both
 * available, last_interstitial_type makes the two kinds alternate. When only one kind is
 * available, that kind is shown whenever its own gaps and the level floor are met.
 */
using UnityEngine;

public class interstial_ads : MonoBehaviour
{
    // all time in seconds;
    public float minimum_time_between_interstitial_ads = 40f;
    public float minimum_time_between_video_interstitial_ads = 90f;
    /// <summary>
    /// Gaps are compared with &gt;=, so 2 lets an ad follow on the second level completed since the
    /// last one.
    /// </summary>
    public int minimum_levels_between_interstitial_ads = 2;
    public int minimum_levels_between_video_interstitial_ads = 5;
    // by video or banner;
    public bool start_interstitial_ads_with_video = true;
    // after this level will not show interstitial ads
    public int maximum_without_interstitial_level = 6;
    // based on what level played;
    private int played_levels_before_show_interstitial;
    /// <summary>
    /// Only a video ad resets the video counters, so they keep growing through banner ads.
    /// </summary>
    private int played_levels_before_show_video_interstitial;
    // based on the time played;
    private float played_time_before_show_interstitial;
    private float played_time_before_show_video_interstitial;
    // logging last interstitial ads type;
    private interstitial_type last_interstitial_type;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime is scaled time, so these counters stop while Time.timeScale is 0 or the
        // component is disabled.
        played_time_before_show_interstitial = played_time_before_show_interstitial + Time.deltaTime;
        played_time_before_show_video_interstitial = played_time_before_show_video_interstitial + Time.deltaTime;
    }

    public void level_is_completed_check_for_show_interstitial(int level_number)
    {
        // The counters rise before any check, so the level just finished counts toward the gap.
        played_levels_before_show_interstitial++;
        played_levels_before_show_video_interstitial++;

        // show_state turns false once an ad is shown, which stops later branches in the same call
        // from showing a second one.
        bool show_state = true;
        // ads_active is read through ObscuredPrefs with true as default, so ads stay on until that
        // key is saved as false.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool("ads_active", true) && GetComponent<tapsell_ads>().tapsell_ads_)
        {
            // The banner gaps and the level floor are required even for the alternating video case
            // below. A video in alternation therefore waits for both the banner gaps and its own.
            if(tapsell_ads.there_is_ani_banner_ && tapsell_ads.there_is_ani_video_ && level_number >= maximum_without_interstitial_level && played_levels_before_show_interstitial >= minimum_levels_between_interstitial_ads && played_time_before_show_interstitial >= minimum_time_between_interstitial_ads)
            {
                // With no kind logged, start_interstitial_ads_with_video picks the first ad. With
                // the defaults, a video shows at level 6 once 2 levels and 40 s have passed.
                if ((last_interstitial_type == interstitial_type.none) && show_state)
                {
                   
                    if (show_state)
                    {
                        if (start_interstitial_ads_with_video)
                        {

                            GetComponent<tapsell_ads>().Show_ani_video();
                            show_state = false;
                            played_levels_before_show_interstitial = 0;
                            played_levels_before_show_video_interstitial = 0;

                            played_time_before_show_interstitial = 0;
                            played_time_before_show_video_interstitial = 0;

                            last_interstitial_type = interstitial_type.video;
                        }
                    }

                    // Runs only when the video branch above showed nothing, that is, when
                    // start_interstitial_ads_with_video is false.
                    if (show_state)
                    {
                        if (start_interstitial_ads_with_video == false)
                        {
                            GetComponent<tapsell_ads>().Show_ani_banner();
                            show_state = false;
                            played_levels_before_show_interstitial = 0;

                            played_time_before_show_interstitial = 0;
                      

                            last_interstitial_type = interstitial_type.banner;

                        }
                    }

                }
                // Alternation: after a banner, the next ad is a video once its own gaps have
                // passed (5 levels and 90 s by default). After a video, the next ad is a banner
                // under the banner gaps.
                if((last_interstitial_type != interstitial_type.none) && show_state)
                {
                    if(last_interstitial_type == interstitial_type.banner && show_state)
                    {
                        if(played_time_before_show_video_interstitial >= minimum_time_between_video_interstitial_ads && played_levels_before_show_video_interstitial >= minimum_levels_between_video_interstitial_ads)
                        {
                            GetComponent<tapsell_ads>().Show_ani_video();
                            show_state = false;
                            played_levels_before_show_interstitial = 0;
                            played_levels_before_show_video_interstitial = 0;

                            played_time_before_show_interstitial = 0;
                            played_time_before_show_video_interstitial = 0;

                            last_interstitial_type = interstitial_type.video;
                        }
                    }
                    if (last_interstitial_type == interstitial_type.video && show_state)
                    {
                        if (played_time_before_show_interstitial >= minimum_time_between_interstitial_ads && played_levels_before_show_interstitial >= minimum_levels_between_interstitial_ads)
                        {
                            GetComponent<tapsell_ads>().Show_ani_banner();
                            show_state = false;
                            played_levels_before_show_interstitial = 0;
                            played_time_before_show_interstitial = 0;
  

                            last_interstitial_type = interstitial_type.banner;

                        }
                    }

                }
            }

            // Banner-only case. Logging none here means alternation restarts from
            // start_interstitial_ads_with_video once videos are available again.
            if (tapsell_ads.there_is_ani_banner_ && !(tapsell_ads.there_is_ani_video_))
            {
                if (show_state && level_number >= maximum_without_interstitial_level && played_levels_before_show_interstitial >= minimum_levels_between_interstitial_ads && played_time_before_show_interstitial >= minimum_time_between_interstitial_ads)
                {
                    GetComponent<tapsell_ads>().Show_ani_banner();
                    show_state = false;
                    played_levels_before_show_interstitial = 0;
                    played_time_before_show_interstitial = 0;

                    last_interstitial_type = interstitial_type.none;

                }
            }
            // Video-only case. It uses the video gaps, resets the counters of both kinds and also
            // logs none.
            if (!(tapsell_ads.there_is_ani_banner_) && tapsell_ads.there_is_ani_video_)
            {
                if (show_state && level_number >= maximum_without_interstitial_level && played_levels_before_show_video_interstitial >= minimum_levels_between_video_interstitial_ads && played_time_before_show_video_interstitial >= minimum_time_between_video_interstitial_ads)
                {
                    GetComponent<tapsell_ads>().Show_ani_video();
                    show_state = false;
                    played_levels_before_show_interstitial = 0;
                    played_levels_before_show_video_interstitial = 0;

                    played_time_before_show_interstitial = 0;
                    played_time_before_show_video_interstitial = 0;

                    last_interstitial_type = interstitial_type.none;
                }
            }
        }

    }
    /// <summary>
    /// none means no alternation step is pending, both at start and after a single-kind show.
    /// </summary>
    private enum interstitial_type{
        none ,
        video ,
        banner,
    }
}
