/*
 * Drives a level-select screen made of sets of nine buttons. raftan_be_majmooe and
 * raftan_be_majmooe_ pick the set to show, refresh each button's vaziat from PlayerPrefs and
 * toggle its "ghofl" and "star" children, then call baad_va_ghabl_manager to show or hide the next
 * and previous buttons. Button states persist under keys built from the set and button index.
 * daryafte_vaziate_dokme reads them with the Inspector value as default, and
 * zakhireye_vaziate_dokme writes them. The index of the furthest unlocked set is also kept in
 * PlayerPrefs, and majmooe_baadi uses it to advance the view after a set is finished. A click on a
 * playable button hands its level_code to the levels component and navigates away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class entekhab : MonoBehaviour
{

    public Button baadi_p;
    public Button ghabli_p;
    /// <summary>
    /// Index into majmooe_ of the set now on screen; the next and previous buttons and zarbe_teke
    /// all read it.
    /// </summary>
    public int shomareye_majmooe_nomayeshi;
    public majmooe[] majmooe_;
    public GameObject game_controller;
    public Text select_level;


    [System.Serializable]
    public class majmooe
    {
        public int meghdar_jayeze;
        /// <summary>
        /// Nine entries, matched by position with dokme_ha_p and with the fixed loops of nine
        /// below.
        /// </summary>
        public dokme[] dokme = new dokme[9];
    }

    [System.Serializable]
    public class dokme
    {
        public string nam;
        /// <summary>
        /// Display state as the shown code uses it: 0 shows the "ghofl" child, 1 shows neither
        /// child, 2 shows "star". Any value above 0 lets zarbe_teke open the level.
        /// </summary>
        public int vaziat;
        public string level_code;
        public int meghdare_jayeze;
        public bool review;
        public bool AD1;
        public bool AD2;
        public bool AD3;
        public bool AD4;
    }

    /// <summary>
    /// Each button needs children named "ghofl" and "star", since the raftan_be_majmooe methods
    /// find them by name.
    /// </summary>
    public Button[] dokme_ha_p = new Button[9];

    /// <summary>
    /// Takes a button index 0 to 8 within the displayed set and forwards it to zarbe_teke.
    /// </summary>
    public void dokme_(int shomare)
    {
        zarbe_teke(shomare);
    }


    void Awake()
    {
        // The delegates read shomareye_majmooe_nomayeshi when clicked, not when added, so they
        // step from the set shown at that moment. A step past the last set is pulled back by
        // raftan_be_majmooe_.
        baadi_p.onClick.AddListener(delegate () { raftan_be_majmooe_(shomareye_majmooe_nomayeshi + 1); });
        ghabli_p.onClick.AddListener(delegate () { raftan_be_majmooe_(shomareye_majmooe_nomayeshi - 1); });
    }

    public void zakhireye_shomareye_akharin_majmooe_faal(int shomare)
    {
        PlayerPrefs.SetInt("majmooe_y_e_faal", shomare);
    }

    /// <summary>
    /// Coroutine run after set shomareye_majmooe_ghabli is finished. If that set was the furthest
    /// unlocked one, it stores the next index. Then, when Length &gt; shomareye_majmooe_ghabli, it
    /// waits 2 s, shows the next set and plays the new-set sound through seda_controller.
    /// </summary>
    public IEnumerator majmooe_baadi(int shomareye_majmooe_ghabli)
    {

        if (daryafte_shomareye_akharin_majmooe_faal() == shomareye_majmooe_ghabli)
        {
            zakhireye_shomareye_akharin_majmooe_faal(shomareye_majmooe_ghabli+1);
            if (majmooe_ .Length> shomareye_majmooe_ghabli)
            {
                    yield return new WaitForSeconds(2f);
               
                raftan_be_majmooe(shomareye_majmooe_ghabli + 1);
                   game_controller.GetComponent<seda_controller>().seda_ejra_kon_("asli", "sedaye_majmooeye_jadid");

            }
        }
        // Reads the stored index again. When an earlier set was finished, this moves the view on
        // after 2 s without saving anything or playing the sound.
        if (daryafte_shomareye_akharin_majmooe_faal() != shomareye_majmooe_ghabli && majmooe_.Length > shomareye_majmooe_ghabli)
        {
            yield return new WaitForSeconds(2f);
            raftan_be_majmooe(shomareye_majmooe_ghabli + 1);

        }

    }

    public void zakhireye_vaziate_dokme(int shomareye_teke, int shomareye_puzzle,int vaziat)
    {
 
        // Key example: set 1, button 4 gives "1+4+vaziate_teke".
        PlayerPrefs.SetInt(shomareye_puzzle + "+" + shomareye_teke + "+vaziate_teke", vaziat);
        // The PlayerPrefs value is always written, but only an in-range set refreshes its cached
        // vaziat.
        if (shomareye_puzzle < majmooe_.Length)
        {
            majmooe_[shomareye_puzzle].dokme[shomareye_teke].vaziat = daryafte_vaziate_dokme(shomareye_teke, shomareye_puzzle);
        }
    }

    public void zarbe_teke(int shomare)
    {
        Debug.Log("a");
        // A button with vaziat 0 does nothing on click.
        if (majmooe_[shomareye_majmooe_nomayeshi].dokme[shomare].vaziat >0)
        {
            Debug.Log("a");
            // last_level_code is set first because level_bede runs right after on the same levels
            // component.
            game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code = majmooe_[shomareye_majmooe_nomayeshi].dokme[shomare].level_code;
            game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().level_bede();
            game_controller.GetComponent<navigation>().anjam_e_navigation_("az entekhabe marahel be marhale part 1");

        }
    }

    public int daryafte_shomareye_akharin_majmooe_faal()
    {
        int shomare = 0;
        shomare = PlayerPrefs.GetInt("majmooe_y_e_faal", 0);
        // Only one step is taken off: with three sets and a stored 3, this returns 2.
        if(shomare>majmooe_ .Length -1)
        {
            shomare--;
        }
        return shomare;
    }

    private void OnEnable()
    {
        // Each style value comes from text_controller under "entekhabe marahel"/"select". The Text
        // object needs Shadow and Outline components for the last two lines.
        select_level.text = game_controller.GetComponent<text_controller>().daryafte_matn("entekhabe marahel", "select");
        select_level.font = game_controller.GetComponent<text_controller>().daryafte_font("entekhabe marahel", "select");
        select_level.color = game_controller.GetComponent<text_controller>().daryafte_rang("entekhabe marahel", "select");
        select_level.fontSize = game_controller.GetComponent<text_controller>().daryafte_size_matn("entekhabe marahel", "select");
        select_level.gameObject.GetComponent<Shadow>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_shadow("entekhabe marahel", "select");
        select_level.gameObject.GetComponent<Outline>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_outline("entekhabe marahel", "select");
    }

    public void raftan_be_majmooe_(int shomareye_puzzle)
    {

        // An out-of-range index steps down through raftan_be_majmooe one at a time: with four
        // sets, 4 becomes 3.
        if(shomareye_puzzle > majmooe_.Length-1)
        {
            raftan_be_majmooe(shomareye_puzzle - 1);
            return;
        }
        shomareye_majmooe_nomayeshi = shomareye_puzzle;
        for (int i = 0; i < 9; i++)
        {
            // Saved states are loaded first so the icons below show stored progress rather than
            // Inspector defaults.
            majmooe_[shomareye_puzzle].dokme[i].vaziat = daryafte_vaziate_dokme(i, shomareye_puzzle);
        }
        for (int i = 0;i<9;i++)
        {
            if(majmooe_[shomareye_puzzle].dokme[i].vaziat == 0)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(true);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(false);
            }
            if (majmooe_[shomareye_puzzle].dokme[i].vaziat == 1)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(false);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(false);
            }
            if (majmooe_[shomareye_puzzle].dokme[i].vaziat == 2)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(false);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(true);
            }
            
        }
        baad_va_ghabl_manager();
    }
    /// <summary>
    /// Same body as raftan_be_majmooe_; majmooe_baadi calls this form.
    /// </summary>
    public void raftan_be_majmooe(int shomareye_puzzle)
    {
        if (shomareye_puzzle > majmooe_.Length-1)
        {
            raftan_be_majmooe(shomareye_puzzle - 1);
            return;
        }

        shomareye_majmooe_nomayeshi = shomareye_puzzle;
        for (int i = 0; i < 9; i++)
        {
            majmooe_[shomareye_puzzle].dokme[i].vaziat = daryafte_vaziate_dokme(i, shomareye_puzzle);
        }
        for (int i = 0; i < 9; i++)
        {
            if (majmooe_[shomareye_puzzle].dokme[i].vaziat == 0)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(true);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(false);
            }
            if (majmooe_[shomareye_puzzle].dokme[i].vaziat == 1)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(false);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(false);
            }
            if (majmooe_[shomareye_puzzle].dokme[i].vaziat == 2)
            {
                dokme_ha_p[i].transform.Find("ghofl").gameObject.SetActive(false);
                dokme_ha_p[i].transform.Find("star").gameObject.SetActive(true);
            }
        }
        baad_va_ghabl_manager();
    }

    public int daryafte_vaziate_dokme(int shomareye_teke,int shomareye_puzzle)
    {
        // The cached vaziat is the default, so a button with nothing saved keeps its Inspector
        // state.
        return PlayerPrefs.GetInt(shomareye_puzzle + "+" + shomareye_teke + "+vaziate_teke", majmooe_[shomareye_puzzle].dokme[shomareye_teke].vaziat);
    }

    /// <summary>
    /// Both buttons start hidden. With a single set neither is shown, and at index 0 the previous
    /// button stays hidden so its click never asks for -1.
    /// </summary>
    public void baad_va_ghabl_manager()
    {
        ghabli_p.gameObject.SetActive(false);
        baadi_p.gameObject.SetActive(false);
        if (shomareye_majmooe_nomayeshi > 0)
        {
            ghabli_p.gameObject.SetActive(true);
        }
        if (shomareye_majmooe_nomayeshi < majmooe_.Length-1)
        {
            baadi_p.gameObject.SetActive(true);
        }
    }


    public void review()
    {
        PlayerPrefsX.GetBool("nazar dade shod");
    }

    public void ad_1()
    {
        Debug.Log("ad1");
    }

    public void ad_2()
    {
        Debug.Log("ad2");
    }

    public void ad_3()
    {
        Debug.Log("ad3");
    }

    public void ad_4()
    {
        Debug.Log("ad4");
    }


}
