/*
 * Runs named, timed UI transitions set up in the inspector. Each entry has a duration, the name of
 * a follow-up entry, a sound name and a list of target objects paired with operation strings.
 * Starting an entry by name gives each target its own coroutine, which fades, shows, hides or
 * animates it over the entry's duration. It also passes the sound name to seda_controller, waits
 * that duration, then starts the follow-up by name, so entries chain until a name matches nothing.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class navigation : MonoBehaviour
{
    public List<navigation_point> navigations = new List<navigation_point>();



    [Serializable]
    public class navigation_point
    {
        public string name_of_navigation;
        public float modat_zaman_e_navigation;
        public string name_of_navigation_after_this;
        public string nam_e_seda_dar_aval;
        public List<mored_ha> mored_ha_ = new List<mored_ha> ();
    }
    [Serializable]
    public class mored_ha
    {
        public GameObject mored;
        public string amaliat;
    }

    public void anjam_e_navigation_(string nam_e_navigation)
    {
        StartCoroutine(anjam_e_navigation(nam_e_navigation));
    }

    /// <summary>
    /// The loop does not stop at the first match, so entries that share a name run one after
    /// another, each after the previous one's wait. A name that matches no entry does nothing,
    /// which ends a chain. For example, an entry of 0.5 with follow-up "b" starts its targets,
    /// waits 0.5 seconds, then starts "b" as a new coroutine.
    /// </summary>
    public IEnumerator anjam_e_navigation(string nam_e_navigation)
    {
        
        for (int i = 0; i < navigations.Count; i++)
        {
            
            if(navigations[i].name_of_navigation == nam_e_navigation)
            {
                for (int u = 0; u < navigations[i].mored_ha_.Count; u++)
                {
                    
                    // Every target starts at once and uses the same duration, so its operations
                    // run side by side rather than in sequence.
                    StartCoroutine(amalaiat_anjam_bede(navigations[i].mored_ha_[u].amaliat, navigations[i].mored_ha_[u].mored, navigations[i].modat_zaman_e_navigation));
                }
                GetComponent<seda_controller>().seda_ejra_kon_("asli", navigations[i].nam_e_seda_dar_aval);
                yield return new WaitForSeconds(navigations[i].modat_zaman_e_navigation);
                anjam_e_navigation_(navigations[i].name_of_navigation_after_this);
            }
        }
    }
    /// <summary>
    /// Each operation is checked with its own if, so an unknown string does nothing. Every branch
    /// reads CanvasGroup, which the target must carry.
    /// </summary>
    public IEnumerator amalaiat_anjam_bede(string amaliat,GameObject mored ,float modat_zaman_e_navigation)
    {
        if (amaliat == "hazfe tadriji")
        {
            mored.GetComponent<CanvasGroup>().interactable = false;
            var cg = mored.GetComponent<CanvasGroup>().DOFade(0, modat_zaman_e_navigation);
            yield return cg.WaitForCompletion();
            // The object is deactivated only after the fade completes, so the fade stays visible.
            mored.SetActive(false);
        }
        // This is the same fade-out, but the object stays active.
        if(amaliat == "namaree tadriji")
        {
            mored.GetComponent<CanvasGroup>().interactable = false;
            var cg = mored.GetComponent<CanvasGroup>().DOFade(0, modat_zaman_e_navigation);
            yield return cg.WaitForCompletion();
        }
        if(amaliat == "ijade tadriji")
        {

            // The object is activated before the fade because an inactive object is not drawn.
            // Input returns only once it is fully opaque.
            mored.SetActive(true);
            mored.GetComponent<CanvasGroup>().interactable = false;
            var cg = mored.GetComponent<CanvasGroup>().DOFade(1, modat_zaman_e_navigation);
            yield return cg.WaitForCompletion();
            
            mored.GetComponent<CanvasGroup>().interactable = true;
        }
        
        if (amaliat == "piroozie marhale")
        {

            mored.SetActive(true);
            mored.GetComponent<CanvasGroup>().interactable = false;
            mored.GetComponent<CanvasGroup>().alpha = 0;
            // The winning level code comes from the levels component on the object that mored
            // returns for "levels". The target stays at alpha 0 and is deactivated after the
            // duration.
            mored.GetComponent<marahel>().piroozi(GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code);
            yield return new WaitForSeconds(modat_zaman_e_navigation);
            
            mored.SetActive(false);
        }
        if(amaliat == "bedoone faaliat")
        {
            mored.SetActive(true);
            mored.GetComponent<CanvasGroup>().interactable = false;

        }
        if(amaliat == "safheye barande")
        {

            mored.SetActive(true);
            mored.GetComponent<CanvasGroup>().alpha = 1;
            mored.GetComponent<CanvasGroup>().interactable = true;
            mored.GetComponent<barande>().daryafte_jayeze();
            // The punch lasts half the duration, so an entry of 1 gives 0.5 seconds. The back
            // flags are cleared only after the punch plus one more second.
            var cg = mored.transform.DOPunchScale(new Vector2(0.1f, 0.1f), modat_zaman_e_navigation/2, 1, 1);
            mored.transform.DOPunchRotation(new Vector3(0, 0, 3), modat_zaman_e_navigation/2, 1, 1);
            yield return cg.WaitForCompletion();
            yield return new WaitForSeconds(1);
            GetComponent<back>().back_disable = false;
            GetComponent<mored>().daryafte_mored("menu_bala").GetComponent<menu_bala>().back_disable = false;
        }
        if(amaliat == "khamoosh roshan")
        {
            // Alpha stays 0 after reactivation, so the object comes back invisible but
            // interactable.
            mored.SetActive(false);
            mored.GetComponent<CanvasGroup>().alpha = 0;
            mored.GetComponent<CanvasGroup>().interactable = true;
            yield return new WaitForSeconds(modat_zaman_e_navigation);
            mored.SetActive(true);
        }
    }
   
}
