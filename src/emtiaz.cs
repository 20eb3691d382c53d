/*
 * Keeps a count stored in ObscuredPrefs under "emtiaz", with emtiaze_avalie as the default, and
 * shows it on the child "Text" of emtiaz_dokme. Awake shows the stored value and sets the button
 * to open a store screen from the "marahel" or "bazi" screen. Changes go through
 * emtiaz_kam_beshavad, which first checks that the balance is enough, or straight through
 * emtiaz_adad_meghdare_taghiir_v. That method saves the new total at once and then starts a
 * coroutine. The coroutine shows the signed change and then counts the text one unit at a time
 * from the old total to the saved one. The two dar_hale flags and StopAllCoroutines let a new
 * change cut short a count that is still running.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class emtiaz : MonoBehaviour
{
    /// <summary>
    /// Used as the balance whenever the "emtiaz" key has not been stored yet.
    /// </summary>
    public int emtiaze_avalie;

    public GameObject game_controller;

    public Button emtiaz_dokme;

    /// <summary>
    /// meghdar_zamane_taghir is how long the signed change stays on screen.
    /// zamane_taghire_tadrijie_emtiaz scales the delay between counting steps.
    /// </summary>
    public float meghdar_zamane_taghir;
    public float zamane_taghire_tadrijie_emtiaz;

    /// <summary>
    /// Must be true for the counting loop to keep running. Each new change clears it before the old
    /// coroutine is stopped.
    /// </summary>
    public bool dar_hale_taghire_emtiaz;

    /// <summary>
    /// Set when a count starts and cleared only when it finishes normally.
    /// </summary>
    public bool dar_hale_taghire_emtiaz_;

    void Awake()
    {
        // Keeps the device screen from dimming or sleeping while this component exists.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        emtiaz_adad();

        emtiaz_dokme.onClick.AddListener(() =>
        {
            // A screen counts only if it is active and its alpha is exactly 1, so a click during a
            // fade does nothing. The two checks are independent of each other.
            if (game_controller.GetComponent<mored>().daryafte_mored("marahel").activeInHierarchy == true &&
                game_controller.GetComponent<mored>().daryafte_mored("marahel").GetComponent<CanvasGroup>()
                    .alpha == 1)
            {
                game_controller.GetComponent<navigation>()
                    .anjam_e_navigation_("boro be foroohgah az marahel part 1");
            }


            if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy == true &&
                game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>()
                    .alpha == 1)
            {
                game_controller.GetComponent<navigation>()
                    .anjam_e_navigation_("boro be foroohgah az marhale part 1");
            }
        });
    }

    public int daryafte_emtiaze_feli()
    {
        return ObscuredPrefs.GetInt("emtiaz", emtiaze_avalie);
    }

    /// <summary>
    /// Returns true when the change was applied. A subtraction below zero is clamped, so 30 with
    /// -50 stores 0. The second block then reads the updated balance: 0 with a negative amount sets
    /// the result to false. Because of this, 30 with -30 or with -50 returns false, while 50 with
    /// -30 stores 20 and returns true. An amount of 0 changes nothing and returns false.
    /// </summary>
    public bool afzayesh_ya_kaheshe_emtiaz(int emtiaz)
    {
        bool bazgasht = false;


        if (daryafte_emtiaze_feli() > 0)
        {
            if (emtiaz < 0)
            {
                ObscuredPrefs.SetInt("emtiaz", ObscuredPrefs.GetInt("emtiaz", emtiaze_avalie) + emtiaz);

                if (daryafte_emtiaze_feli() < 0)
                {
                    ObscuredPrefs.SetInt("emtiaz", 0);
                }

                bazgasht = true;
            }

            if (emtiaz > 0)
            {
                ObscuredPrefs.SetInt("emtiaz", ObscuredPrefs.GetInt("emtiaz", emtiaze_avalie) + emtiaz);
                bazgasht = true;
            }
        }

        if (daryafte_emtiaze_feli() == 0)
        {
            if (emtiaz < 0)
            {
                bazgasht = false;
            }

            if (emtiaz > 0)
            {
                bazgasht = true;
                ObscuredPrefs.SetInt("emtiaz", ObscuredPrefs.GetInt("emtiaz", emtiaze_avalie) + emtiaz);
            }
        }


        return bazgasht;
    }

    /// <summary>
    /// Expects a cost as a negative amount. With a balance of 40 and an amount of -50, 40 &lt; 50,
    /// so it opens the store, shows the "kambood" message and returns false. With a balance of 60,
    /// the change is applied and it returns true. A positive amount always passes when the balance
    /// is not negative.
    /// </summary>
    public bool emtiaz_kam_beshavad(int emtiaz)
    {
        bool bazgasht = false;
        if (daryafte_emtiaze_feli() < -emtiaz)
        {
            game_controller.GetComponent<navigation>()
                .anjam_e_navigation_("boro be foroohgah az marhale part 1");
            StartCoroutine(game_controller.GetComponent<mored>().daryafte_mored("payam")
                .GetComponent<payam_>().payam_nomayesh_bede("kambood"));
        }

        if (daryafte_emtiaze_feli() >= -emtiaz)
        {
            emtiaz_adad_meghdare_taghiir_v(emtiaz);
            bazgasht = true;
        }

        return bazgasht;
    }

    public void emtiaz_adad_meghdare_taghiir_v(int meghdar)
    {
        // The old total is read before the change is saved, so the coroutine can count up or down
        // from it.
        int avalie = daryafte_emtiaze_feli();

        dar_hale_taghire_emtiaz = false;

        float zaman_entezar = 0;

        // Per-step delay: an amount of 20 or -20 gives 0.5, times zamane_taghire_tadrijie_emtiaz 0.1 =
        // 0.05 s. An interrupted count leaves dar_hale_taghire_emtiaz_ set, so the next count uses
        // a 0 wait.
        float gardesh_beyn_adadi_zamani = 10f / System.Math.Abs(meghdar);

        // The wait is computed only when no earlier count was cut short; otherwise it stays 0.
        if (dar_hale_taghire_emtiaz_ == false)
        {
            zaman_entezar = zamane_taghire_tadrijie_emtiaz * gardesh_beyn_adadi_zamani + Time.deltaTime;
        }

        StopAllCoroutines();
        afzayesh_ya_kaheshe_emtiaz(meghdar);

        // An amount of exactly -150 skips the "daryafte seke" sound.
        if (meghdar != -150)
        {
            game_controller.GetComponent<seda_controller>()
                .seda_ejra_kon_("asli", "daryafte seke");
        }

        StartCoroutine(emtiaz_adad_meghdare_taghiir(meghdar, zaman_entezar, avalie));
    }

    /// <summary>
    /// For example, with avalie 100 and meghdar 20 the saved total is 120. The text shows "+20" in
    /// green for meghdar_zamane_taghir seconds, then resets to "100" and steps 101, 102 and so on
    /// up to 120, waiting zaman seconds before each step. If the saved total was clamped, the count
    /// stops at the clamped value.
    /// </summary>
    public IEnumerator emtiaz_adad_meghdare_taghiir(int meghdar, float zaman, int avalie)
    {
        yield return new WaitForSeconds(zaman);

        dar_hale_taghire_emtiaz = true;

        dar_hale_taghire_emtiaz_ = true;


        if (meghdar > 0)
        {
            emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text = "+" + meghdar;
            emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
                Color.green;
        }

        if (meghdar < 0)
        {
            emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text = meghdar.ToString();
            emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
                Color.red;
        }


        if (meghdar != 0)
        {
            yield return new WaitForSeconds(meghdar_zamane_taghir);
        }


        emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text = avalie
            .ToString();
        // Stops when the text equals the saved total, or when a newer change has cleared
        // dar_hale_taghire_emtiaz. int.Parse depends on the text holding a whole number, which the
        // reset to avalie ensures.
        while (int.Parse(emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text) !=
               daryafte_emtiaze_feli() && dar_hale_taghire_emtiaz == true)
        {
            if (int.Parse(emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text) >
                daryafte_emtiaze_feli())
            {
                yield return new WaitForSeconds(zaman);
                emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text =
                    (int.Parse(emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text) - 1).ToString();
                emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
                    Color.black;
            }

            if (int.Parse(emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text) <
                daryafte_emtiaze_feli())
            {
                yield return new WaitForSeconds(zaman);

                emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text =
                    (int.Parse(emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text) + 1).ToString();
                emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
                    Color.black;
            }
        }

        emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
            Color.black;

        dar_hale_taghire_emtiaz = false;

        dar_hale_taghire_emtiaz_ = false;

        yield return null;
    }

    /// <summary>
    /// Shows the saved total at once in black, without animation.
    /// </summary>
    public void emtiaz_adad()
    {
        emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text = daryafte_emtiaze_feli()
            .ToString();
        emtiaz_dokme.transform.Find("Text").GetComponent<Text>().color =
            Color.black;
    }
}
