/*
 * Lets a blok in a word-building UI be dragged and dropped onto the slots of the bloks listed in
 * the kaghaz component's blok_ha. The dragged blok is the one carrying this component, and its
 * entry is found with daryafte_blok(shomareye_blok). When a drag starts, every blok is reset and
 * the dragged one is raised and highlighted. While dragging, other bloks are moved with
 * paresh_be_balaye_blok or paresh_be_paiine_blok depending on how near the pointer is to their
 * home positions. On drop, tavize_do_blok swaps this blok with a nearby one. When the entry has
 * hint_letter_dorost set, the only target is blok_ha[namaloom_], and a successful drop marks that
 * entry mikh and shows hint_letter__.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class dragable : MonoBehaviour,IBeginDragHandler ,IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Must hold the kaghaz component before any drag event, because every handler calls
    /// GetComponent on it to reach blok_ha, the distance fields and the move and swap methods.
    /// </summary>
    public GameObject kaghaz;

    /// <summary>
    /// Last pointer position written by OnDrag. OnEndDrag measures its distances from this value,
    /// not from the drop event's position, so a drop is judged where the final drag frame left the
    /// blok.
    /// </summary>
    public Vector2 mogheiat;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// Does nothing while this blok's entry is mikh. Otherwise it first puts every blok in blok_ha
    /// back at its mogheiat_e_avalie_y_e_blok, with unit scale and full alpha, clearing any
    /// displacement or highlight left by an earlier drag.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).mikh == false)
        {
            for (int u = 0; u < kaghaz.GetComponent<kaghaz>().blok_ha.Count; u++)
            {
                kaghaz.GetComponent<kaghaz>().blok_ha[u].blok.GetComponent<RectTransform>().position =
                    kaghaz.GetComponent<kaghaz>().blok_ha[u].mogheiat_e_avalie_y_e_blok;
                kaghaz.GetComponent<kaghaz>().blok_ha[u].blok.GetComponent<RectTransform>().localScale =
                    Vector2.one;
                kaghaz.GetComponent<kaghaz>().blok_ha[u].blok.GetComponent<CanvasGroup>().alpha = 1;
            }

            // An index equal to childCount moves this blok to the last sibling position, so it
            // draws over the other bloks while it is dragged.
            transform.SetSiblingIndex(transform.parent.childCount);

            // The 1.3 scale and 0.8 alpha mark the blok as held; both are undone by the next
            // OnBeginDrag's reset loop or by the snap-back in OnEndDrag.
            GetComponent<RectTransform>().localScale = new Vector2(1.3f, 1.3f);

            GetComponent<CanvasGroup>().alpha = 0.8f;
        }
    }

    /// <summary>
    /// Has two mutually exclusive modes. A normal blok (neither mikh nor hint_letter_dorost) reacts
    /// to every other eligible blok. A hint_letter_dorost blok reacts only to blok_ha[namaloom_],
    /// so namaloom_ must be a valid index into blok_ha.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).mikh == false &&
            kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).hint_letter_dorost == false)
        {
            transform.position = eventData.position;


            mogheiat = transform.GetComponent<RectTransform>().position;


            // Eligible neighbours are bloks that are not mikh, are not this blok, and whose
            // dragable component is enabled.
            for (int a = 0; a < kaghaz.GetComponent<kaghaz>().blok_ha.Count; a++)
            {
                if (kaghaz.GetComponent<kaghaz>().blok_ha[a].mikh == false &&
                    kaghaz.GetComponent<kaghaz>().blok_ha[a].shomareye_blok !=
                    GetComponent<blok>().shomareye_blok &&
                    kaghaz.GetComponent<kaghaz>().blok_ha[a].blok.GetComponent<dragable>().enabled)
                {
                    // The threshold is arz_ya_ertefae_har_blok_ / zarib; for example, 100 / 2
                    // gives 50. If the pointer is within 50 units of a neighbour's home position,
                    // paresh_be_balaye_blok is called for it.
                    if ((mogheiat - kaghaz.GetComponent<kaghaz>().blok_ha[a]
                            .mogheiat_e_avalie_y_e_blok)
                        .magnitude <
                        kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ /
                        kaghaz.GetComponent<kaghaz>().zarib)
                    {
                        kaghaz.GetComponent<kaghaz>()
                            .paresh_be_balaye_blok(
                                kaghaz.GetComponent<kaghaz>()
                                    .blok_ha[a]
                                    .shomareye_blok);
                    }


                    // Moves the neighbour with paresh_be_paiine_blok only when the pointer is
                    // beyond the threshold and that neighbour is not already at its home position,
                    // so bloks already in place are not moved again on every drag frame.
                    if ((mogheiat - kaghaz.GetComponent<kaghaz>().blok_ha[a]
                            .mogheiat_e_avalie_y_e_blok).magnitude >
                        kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ /
                        kaghaz.GetComponent<kaghaz>().zarib &&
                        (Vector2)kaghaz.GetComponent<kaghaz>().blok_ha[a].blok.transform.position !=
                        kaghaz.GetComponent<kaghaz>().blok_ha[a].mogheiat_e_avalie_y_e_blok)
                    {
                        kaghaz.GetComponent<kaghaz>().paresh_be_paiine_blok(kaghaz
                            .GetComponent<kaghaz>().blok_ha[a].shomareye_blok);
                    }
                }
            }
        }

        // The hint branch repeats the same near and far test against the single target
        // blok_ha[namaloom_].
        if (kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok)
                .hint_letter_dorost)
        {
            transform.position = eventData.position;


            mogheiat = transform.GetComponent<RectTransform>().position;

            if ((mogheiat - kaghaz.GetComponent<kaghaz>()
                    .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_]
                    .mogheiat_e_avalie_y_e_blok)
                .magnitude <
                kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ /
                kaghaz.GetComponent<kaghaz>().zarib)
            {
                kaghaz.GetComponent<kaghaz>().paresh_be_balaye_blok(kaghaz.GetComponent<kaghaz>()
                    .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].shomareye_blok);
            }


            if ((mogheiat - kaghaz.GetComponent<kaghaz>()
                    .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_]
                    .mogheiat_e_avalie_y_e_blok).magnitude >
                kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ /
                kaghaz.GetComponent<kaghaz>().zarib &&
                (Vector2)kaghaz.GetComponent<kaghaz>().blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].blok
                    .transform.position !=
                kaghaz.GetComponent<kaghaz>()
                    .blok_ha[
                        kaghaz.GetComponent<kaghaz>().namaloom_]
                    .mogheiat_e_avalie_y_e_blok)
            {
                kaghaz.GetComponent<kaghaz>().paresh_be_paiine_blok(kaghaz.GetComponent<kaghaz>()
                    .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].shomareye_blok);
            }
        }
    }

    /// <summary>
    /// Uses the same two modes as OnDrag, but here a close enough drop swaps bloks instead of only
    /// moving them.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).mikh == false &&
            kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).hint_letter_dorost == false)
        {
            // The blok is placed at the drop point, but every distance test below still uses
            // mogheiat from the last OnDrag.
            transform.position = eventData.position;

            for (int a = 0; a < kaghaz.GetComponent<kaghaz>().blok_ha.Count; a++)
            {
                if (kaghaz.GetComponent<kaghaz>().blok_ha[a].mikh == false &&
                    kaghaz.GetComponent<kaghaz>().blok_ha[a].shomareye_blok != GetComponent<blok>().shomareye_blok &&
                    kaghaz.GetComponent<kaghaz>().blok_ha[a].blok.GetComponent<dragable>().enabled)
                {
                    // Looks up each neighbour's home position by its number through daryafte_blok.
                    // Every eligible neighbour within arz_ya_ertefae_har_blok_ / zarib of mogheiat
                    // triggers its own tavize_do_blok with this blok.
                    if ((mogheiat - kaghaz.GetComponent<kaghaz>().daryafte_blok(kaghaz.GetComponent<kaghaz>()
                            .blok_ha[a].shomareye_blok).mogheiat_e_avalie_y_e_blok).magnitude <
                        kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ / kaghaz.GetComponent<kaghaz>().zarib)

                    {
                        kaghaz.GetComponent<kaghaz>().tavize_do_blok(GetComponent<blok>().shomareye_blok, kaghaz
                            .GetComponent<kaghaz>().blok_ha[a].shomareye_blok);
                    }
                }

                // Checks this blok's own entry with a tighter radius of arz_ya_ertefae_har_blok_ /
                // 4; for example, 100 / 4 gives 25. A drop that close to its own home snaps it
                // back there and removes the held scale and alpha.
                if (kaghaz.GetComponent<kaghaz>().blok_ha[a].shomareye_blok == GetComponent<blok>().shomareye_blok)
                {
                    if ((mogheiat - kaghaz.GetComponent<kaghaz>().daryafte_blok(
                        kaghaz.GetComponent<kaghaz>().blok_ha[a].shomareye_blok).mogheiat_e_avalie_y_e_blok).magnitude <
                        kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ / 4)
                    {
                        GetComponent<RectTransform>().position = kaghaz.GetComponent<kaghaz>().blok_ha[a]
                            .mogheiat_e_avalie_y_e_blok;
                        GetComponent<RectTransform>().localScale = Vector2.one;
                        GetComponent<CanvasGroup>().alpha = 1;
                    }
                }
            }
        }

        // Only a drop within the threshold of blok_ha[namaloom_]'s home counts.
        if (kaghaz.GetComponent<kaghaz>().daryafte_blok(GetComponent<blok>().shomareye_blok).hint_letter_dorost)
        {
            transform.position = eventData.position;


            if ((mogheiat - kaghaz.GetComponent<kaghaz>()
                    .daryafte_blok(kaghaz.GetComponent<kaghaz>()
                        .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].shomareye_blok)
                    .mogheiat_e_avalie_y_e_blok).magnitude <
                kaghaz.GetComponent<kaghaz>().arz_ya_ertefae_har_blok_ /
                kaghaz.GetComponent<kaghaz>().zarib)
            {
                // Marking the target entry mikh excludes it from the neighbour loops above and
                // stops OnBeginDrag and OnDrag from moving it later. This happens before the swap
                // and before hint_letter__ is shown.
                kaghaz.GetComponent<kaghaz>().blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].mikh = true;

                kaghaz.GetComponent<kaghaz>()
                    .tavize_do_blok(
                        GetComponent<blok>().shomareye_blok,
                        kaghaz.GetComponent<kaghaz>()
                            .blok_ha[kaghaz.GetComponent<kaghaz>().namaloom_].shomareye_blok);
                kaghaz.GetComponent<kaghaz>().hint_letter__.SetActive(true);
            }
        }
    }
}
