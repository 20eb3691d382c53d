/*
 * Shows a modal message panel whose messages are set up by name in the inspector. Showing a
 * message fades the panel in and decides whether the close button appears. It fills the message
 * and button texts with text, font, colour, size, shadow and outline from text_controller, keyed
 * by the "payam" category and the entry's names, and then records the current message name.
 * Pressing the button runs that message's action string, and both the close button and most
 * actions end with the 0.5 second fade-out.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class payam_ : MonoBehaviour
{
    public List<payam> payam_ha = new List<payam>();
    [Serializable]
    public class payam
    {
        public string nam_e_payam;
        
        public string nam_e_dokme;
        public string nam_e_amalkard;
        /// <summary>
        /// When true, the close button is hidden for this message, so only the main button can
        /// dismiss it.
        /// </summary>
        public bool close_hazf;
        
    }
    /// <summary>
    /// The button handler uses this name to find which entry's action to run.
    /// </summary>
    public string nam_e_payam_e_feli;
    public GameObject matn;
    public GameObject dokme;
    public GameObject close;
    public GameObject game_controller;
    private void Awake()
    {
        // Both listeners are added in Awake, so they are in place before any message can be shown.
        close.GetComponent<Button>().onClick.AddListener(() => StartCoroutine(bastan()));
        dokme.GetComponent<Button>().onClick.AddListener(() => ejraye_dokme_y_e_payam());
    }
    /// <summary>
    /// The panel object stays active. After the fade, input and raycast blocking are turned off so
    /// clicks pass through the hidden panel, and alpha is forced to 0.
    /// </summary>
    public IEnumerator bastan()
    {
        GetComponent<CanvasGroup>().DOFade(0, 0.5f);
        yield return new WaitForSeconds(0.5f);
        GetComponent<CanvasGroup>().interactable = false;
        GetComponent<CanvasGroup>().blocksRaycasts = false;
        GetComponent<CanvasGroup>().alpha = 0;
    }
    /// <summary>
    /// Input is enabled before the fade-in, so the panel takes clicks while it is still appearing
    /// from alpha 0.
    /// </summary>
    public IEnumerator baz_kardan()
    {
        gameObject.SetActive(true);
        GetComponent<CanvasGroup>().interactable = true;
        GetComponent<CanvasGroup>().blocksRaycasts = true;
        GetComponent<CanvasGroup>().alpha = 0;
        GetComponent<CanvasGroup>().DOFade(1, 0.5f);
        yield return null;
    }
    public IEnumerator payam_nomayesh_bede(string nam_e_payam)
    {
        // There is no break, so duplicate names are each applied 0.2 seconds apart and the last
        // one's texts stay.
        for (int i = 0; i < payam_ha.Count; i++)
        {
            if (payam_ha[i].nam_e_payam == nam_e_payam)
            {
                if (payam_ha[i].close_hazf)
                {
                    close.gameObject.SetActive(false);
                }
                if (!payam_ha[i].close_hazf)
                {
                    close.gameObject.SetActive(true);
                }                
                // The button is re-enabled here because every closing action disables it to block
                // a second press.
                dokme.GetComponent<CanvasGroup>().interactable = true;
                StartCoroutine(baz_kardan());
                matn.GetComponent<Text>().text = game_controller.GetComponent<text_controller>().daryafte_matn("payam", payam_ha[i].nam_e_payam);
                // The button label is found as a child named "Text", which must also carry Shadow
                // and Outline components.
                dokme.transform.Find("Text").GetComponent<Text>().text = game_controller.GetComponent<text_controller>().daryafte_matn("payam", payam_ha[i].nam_e_dokme);
                
                matn.GetComponent<Text>().font = game_controller.GetComponent<text_controller>().daryafte_font("payam", payam_ha[i].nam_e_payam);
                dokme.transform.Find("Text").GetComponent<Text>().font = game_controller.GetComponent<text_controller>().daryafte_font("payam", payam_ha[i].nam_e_dokme);
                matn.GetComponent<Text>().color = game_controller.GetComponent<text_controller>().daryafte_rang("payam", payam_ha[i].nam_e_payam);
                dokme.transform.Find("Text").GetComponent<Text>().color = game_controller.GetComponent<text_controller>().daryafte_rang("payam", payam_ha[i].nam_e_dokme);
                matn.GetComponent<Text>().fontSize = game_controller.GetComponent<text_controller>().daryafte_size_matn("payam", payam_ha[i].nam_e_payam);
                dokme.transform.Find("Text").GetComponent<Text>().fontSize = game_controller.GetComponent<text_controller>().daryafte_size_matn("payam", payam_ha[i].nam_e_dokme);
                matn.GetComponent<Shadow>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_shadow("payam", payam_ha[i].nam_e_payam);
                dokme.transform.Find("Text").GetComponent<Shadow>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_shadow("payam", payam_ha[i].nam_e_dokme);
                matn.GetComponent<Outline>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_outline("payam", payam_ha[i].nam_e_payam);
                dokme.transform.Find("Text").GetComponent<Outline>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_outline("payam", payam_ha[i].nam_e_dokme);
                
                
                // nasab kardan matn
                //nasab kardan font
                //rang
                //size
                //outline
                //shadow

                // Set before the 0.2 s wait, so a press at once runs this message's action.
                nam_e_payam_e_feli = nam_e_payam;
                yield return new WaitForSeconds(0.2f);
            }
        }        
    }
    public void ejraye_dokme_y_e_payam()
    {
        
        // Nothing happens if the recorded name matches no entry, such as before any message has
        // been shown.
        for (int i = 0; i < payam_ha.Count; i++)
        {
            if (payam_ha[i].nam_e_payam == nam_e_payam_e_feli)
            {

                if (payam_ha[i].nam_e_amalkard == "nazar mide")
                {
                    // The preference "nazar dade shod" is stored as true before the panel closes.
                    PlayerPrefsX.SetBool("nazar dade shod", true);
                    dokme.GetComponent<CanvasGroup>().interactable = false;
                    StartCoroutine(bastan());
                }
                if (payam_ha[i].nam_e_amalkard == "hazf")
                {
                    dokme.GetComponent<CanvasGroup>().interactable = false;
                    StartCoroutine(bastan());
                }
                if (payam_ha[i].nam_e_amalkard == "jayezee")
                {
                    dokme.GetComponent<CanvasGroup>().interactable = false;
                    StartCoroutine(bastan());
                    // The value 30 is passed to emtiaz, and the "jayeze" sound name is passed to
                    // seda_controller.
                    game_controller.GetComponent<emtiaz>().emtiaz_adad_meghdare_taghiir_v(30);
                    game_controller.GetComponent<seda_controller>().seda_ejra_kon_("asli", "jayeze");


                }
                if (payam_ha[i].nam_e_amalkard == "khoroojj")
                {
                    // Application.Quit is ignored in the Unity editor, so this action only closes
                    // a built player.
                    Application.Quit();
                    Debug.Log("khorooj");
                }
                
            }
        }
    }
}
