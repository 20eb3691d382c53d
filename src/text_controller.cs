/*
 * Holds Inspector-edited text settings grouped into named sections and answers lookups by section
 * name and entry name. Each daryafte_ method scans every section and every entry in nested loops
 * and returns one field of the match; it does not stop at the first hit, so with duplicate names
 * the last match wins. On no match it returns a default: 0 for size, null for text and font,
 * Vector2.zero for outline and shadow, and Color.black for the three colors. Nothing is cached, so
 * each call costs time linear in the total number of entries.
 */
using UnityEngine;
using UnityEngine.UI;



public class text_controller : MonoBehaviour
{

    /// <summary>
    /// One text entry, keyed by nam within its section; each of its fields is read back by a
    /// matching getter.
    /// </summary>
    [System.Serializable]
    public class motoon
    {
        public string nam;
        public int size;

        public Color rang;
        public Color rang_shadow;
        public Color rang_outline;

        /// <summary>
        /// Multiline shows this string as a multi-line field in the Inspector.
        /// </summary>
        [Multiline]
        public string matn;
        public Font font;
        public Vector2 outline;
        public Vector2 shadow;
    }

    /// <summary>
    /// A named section; entry names only need to be unique within a section, because lookups match
    /// the section first.
    /// </summary>
    [System.Serializable]
    public class bakhsh
    {
        public string name_bakhsh;
        public motoon[] matn_ha;
    }


    /// <summary>
    /// Searched in order by every getter; a later section with the same name overrides an earlier
    /// one for entries both contain.
    /// </summary>
    public bakhsh[] bakhsh_ha;

    /// <summary>
    /// Example: two entries named "title" with sizes 24 and 30 in the same section give 30, since
    /// the loop keeps going after a match. A missing section or entry gives 0.
    /// </summary>
    public int daryafte_size_matn(string bakhsh,string ghesmat)
    {
        int size_matn = 0;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh==bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    // String == is ordinal and case-sensitive, so "Title" does not match "title";
                    // the same holds in every getter below.
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        size_matn = bakhsh_ha[bakhsha].matn_ha[ghesmate].size;
                    }
                }
            }
        }
        return size_matn;
    }


    /// <summary>
    /// Returns null, not an empty string, when nothing matches.
    /// </summary>
    public string daryafte_matn(string bakhsh, string ghesmat)
    {

        string matn = null;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        matn = bakhsh_ha[bakhsha].matn_ha[ghesmate].matn;
                    }
                }
            }
        }
        return matn;
    }



    /// <summary>
    /// Returns Vector2.zero on a miss, which is also a plain zero offset, so a miss cannot be told
    /// apart from an entry set to zero.
    /// </summary>
    public Vector2 daryafte_outline(string bakhsh, string ghesmat)
    {

        Vector2 outline=Vector2.zero;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        outline = bakhsh_ha[bakhsha].matn_ha[ghesmate].outline;
                    }
                }
            }
        }
        return outline;
    }

    public Vector2 daryafte_shadow(string bakhsh, string ghesmat)
    {

        Vector2 shadow = Vector2.zero;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        shadow = bakhsh_ha[bakhsha].matn_ha[ghesmate].shadow;
                    }
                }
            }
        }
        return shadow;
    }


    /// <summary>
    /// Returns null on a miss; a matching entry with no font assigned also gives null.
    /// </summary>
    public Font daryafte_font(string bakhsh, string ghesmat)
    {

        Font fonte=null;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        fonte = bakhsh_ha[bakhsha].matn_ha[ghesmate].font;
                    }
                }
            }
        }
        return fonte;
    }

    /// <summary>
    /// Returns Color.black on a miss, indistinguishable from an entry whose color is black.
    /// </summary>
    public Color daryafte_rang(string bakhsh, string ghesmat)
    {

        Color rang = Color.black;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        rang = bakhsh_ha[bakhsha].matn_ha[ghesmate].rang;
                    }
                }
            }
        }
        return rang;
    }

    /// <summary>
    /// Same lookup, reading the shadow color, with the same black default on a miss.
    /// </summary>
    public Color daryafte_rang_shadow(string bakhsh, string ghesmat)
    {

        Color rang = Color.black;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        rang = bakhsh_ha[bakhsha].matn_ha[ghesmate].rang_shadow;
                    }
                }
            }
        }
        return rang;
    }

    /// <summary>
    /// Same lookup, reading the outline color, with the same black default on a miss.
    /// </summary>
    public Color daryafte_rang_outline(string bakhsh, string ghesmat)
    {

        Color rang = Color.black;
        for (int bakhsha = 0; bakhsha < bakhsh_ha.Length; bakhsha++)
        {
            if (bakhsh_ha[bakhsha].name_bakhsh == bakhsh)
            {
                for (int ghesmate = 0; ghesmate < bakhsh_ha[bakhsha].matn_ha.Length; ghesmate++)
                {
                    if (bakhsh_ha[bakhsha].matn_ha[ghesmate].nam == ghesmat)
                    {
                        rang = bakhsh_ha[bakhsha].matn_ha[ghesmate].rang_outline;
                    }
                }
            }
        }
        return rang;
    }


}
