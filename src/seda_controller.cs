using UnityEngine;

/// <summary>
/// Table of sounds set in the inspector. Each category (daste) plays its clips through its own
/// AudioSource. Clips are matched by name with exact string equality.
/// </summary>
public class seda_controller : MonoBehaviour
{
    [System.Serializable]
    public class daste
    {
        public string nam_e_daste;
        public AudioSource pakhsh_konande;
        public AudioClip[] seda_ha;
    }

    public daste[] daste_ha;

    /// <summary>
    /// Plays nothing while "issoundon" (default true, flipped by menu_bala's sound button) is off, or
    /// when no clip of the category has the name, e.g. an empty name.
    /// </summary>
    public void seda_ejra_kon_(string daste, string nam)
    {
        if (!PlayerPrefsX.GetBool("issoundon", defaultValue: true))
        {
            return;
        }
        for (int i = 0; i < daste_ha.Length; i++)
        {
            if (daste_ha[i].nam_e_daste == daste)
            {
                for (int j = 0; j < daste_ha[i].seda_ha.Length; j++)
                {
                    if (daste_ha[i].seda_ha[j].name == nam)
                    {
                        daste_ha[i].pakhsh_konande.PlayOneShot(daste_ha[i].seda_ha[j]);
                    }
                }
            }
        }
    }
}
