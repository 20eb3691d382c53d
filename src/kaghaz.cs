/*
 * Runs one level of a letter-swapping word puzzle. The scrambled letter string is cut into rows
 * whose lengths match the level's words, each letter becomes a draggable block, and a row locks
 * once its letters spell any of the words. on_enable builds everything in a fixed order (text
 * normalization, layout sizing, a timed layout pass, block records, cloning, row and target
 * tables) and then starts the idle-shake and win-polling coroutines. A swap goes through
 * tavize_do_blok, which rechecks rows and refreshes the per-row target words used by the letter
 * hint and the clue text. blok_ha is the shared state: a record's list index, its shomareye_blok
 * and its slot stay equal, and only letters move between slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using RTL;
using CodeStage.AntiCheat.ObscuredTypes;

public class kaghaz : MonoBehaviour
{
    /// <summary>
    /// Part of every ObscuredPrefs key built in get_kalamat_hazer and get_kalamat_mikh, so state
    /// saved under another value is not read back.
    /// </summary>
    string version = "24";
    /// <summary>
    /// Copied from the zarib component on the game controller at each enable.
    /// </summary>
    public float zarib;
    /// <summary>
    /// Idle timer in seconds. shoroo_e_larzesh adds to it and shakes the hint buttons when it
    /// reaches 10, while solving a block or running a hint sets it back to 0.
    /// </summary>
    public float vaght;
    /// <summary>
    /// Single-character string. On enable, every character equal to it in the words, clue and
    /// scrambled string is replaced by ye_dorost, so row letters compare equal to the words.
    /// </summary>
    public string ye;
    public string ye_dorost;
    public Button hint_letter;
    public Button hint_word;
    public GameObject game_controller;
    public GameObject mahdoode_y_e_too_khali;
    public GameObject too_khali;
    public Sprite[] mikh_ha_= new Sprite[6];
    public List<Sprite> mikh = new List<Sprite>();
    public GameObject blok_ha_;
    public GameObject adad;
    public Text rahnoma;
    /// <summary>
    /// Height of the row area in block units: one unit per row plus 0.2 per gap between rows, set
    /// by size_bloki_e_too_khali_bede.
    /// </summary>
    public float ertefa_e_tookhali_be_blok;
    /// <summary>
    /// Width of the row area in block units, which is the letter count of the longest row.
    /// </summary>
    public float arz_e_tookhali_be_blok;
    /// <summary>
    /// Block edge in the area's rect units, used for row and block sizeDelta and for font scaling.
    /// </summary>
    public float arz_ya_ertefae_har_blok;
    /// <summary>
    /// Block edge measured between corner markers in world space, used for the lift offset in
    /// paresh_be_balaye_blok because DOMove works in world positions.
    /// </summary>
    public float arz_ya_ertefae_har_blok_;
    public Color rang_e_hint_e_word;
    public Color range_hinte_harf;
    public Color range_hinte_harf_ghermez;
    public GameObject pooshesh;
    public GameObject hint_letter__;
    public GameObject hint_word__;
    public GameObject tutorial_1;
    public GameObject tutorial_2;
    public GameObject tutorial_3;
    /// <summary>
    /// Index of the misplaced block picked by letter_hint, tinted red until it holds its target
    /// letter.
    /// </summary>
    public int namaloom_;
    /// <summary>
    /// Index of the block holding the letter namaloom_ needs; during a letter hint it is the only
    /// block left draggable.
    /// </summary>
    public int dorost_;
    /// <summary>
    /// Words paired with whether any row currently spells them; rahnoma_gir reads this to hide
    /// unsolved words in the clue.
    /// </summary>
    public List<kalame_kamel_shode> kalamat = new List<kalame_kamel_shode>();
    public List<radif> radif_ha = new List<radif>();
    public List<blok_> blok_ha = new List<blok_>();
    /// <summary>
    /// True while a word hint runs, and set together with hint_letter_ after a win; either flag
    /// makes both hint buttons ignore clicks and holds the idle timer at 0.
    /// </summary>
    public bool hint_word_;
    public bool hint_letter_;
    /// <summary>
    /// Ends the polling loop in marhale_tamam_shode once set.
    /// </summary>
    public bool marhale_tamam_shod;
    public Image rahnoma__;
    public Image rahnoma___;

    [Serializable]
    public class level_
    {
        [Header("مشخصات")]
        public bool rastchin;
        public string level_code;
        public string next_level_code;

        [Header("اطلاعات")]
        public Sprite rahnoma_;
        public string rahnoma;
        public string kalameye_darham;
        /// <summary>
        /// Solution words, one per row in order; after splitting, row i has exactly the length of
        /// word i.
        /// </summary>
        public List<string> kalamat = new List<string>();

        [Header("جزئیات")]
        public List<string> darham = new List<string>();
        /// <summary>
        /// Per-row target word for the letter hint. A solved row keeps its own current word, and
        /// every other row gets an unclaimed word of the same length.
        /// </summary>
        public List<string> kalamate_pishnahadie_hint_letter = new List<string>();
        public List<bool> mikhi = new List<bool>();
        public List<bool> kamel_shode = new List<bool>();
    }
    public level_ level;

    [Serializable]
    public class radif
    {
        public bool kamel_shode;
        public List<blok_> blok_ha = new List<blok_>();
    }

    [Serializable]
    public class blok_
    {
        public GameObject blok;
        public Vector2 mogheiat_e_avalie_y_e_blok;

        /// <summary>
        /// Equals this record's index in blok_ha.
        /// </summary>
        public int shomareye_blok;
        public int radife_blok;
        public int shomare_y_e_blok_dar_radif;
        public string harf_e_blok;
        public bool mikh;
        public bool kamel_shode;
        public bool hint_letter_dorost;
        public bool hint_letter_namaloom;
        public bool hint_letter_hichi;
        public bool hint_word;
    }

    public class kalame_kamel_shode
    {
        public string kalame;
        public bool kamel_shode;
    }

    public class kalameye_pishnahadi
    {
        public string kalame;
        public bool pishnahad_shode;
    }

    private void Awake()
    {
        // Both hint buttons do nothing while either hint is running. The letter hint picks its
        // block pair synchronously before its coroutine starts.
        hint_letter.onClick.AddListener(() =>
        {
            if (hint_word_ == false && hint_letter_ == false)
            {
                letter_hint();

                StartCoroutine(anjame_hint_e_letter());
            }
        });

        hint_word.onClick.AddListener(() =>
        {
            if (hint_letter_ == false && hint_word_ == false)
            {
                word_hint();

                StartCoroutine(kalame_y_e_dorost_ra_neshan_bede());
            }
        });
    }


    private void OnEnable()
    {
        StartCoroutine(on_enable());
    }

    public string rahnoma_gir()
    {
        string eibarat = "";
        for (int i = 0; i < level.rahnoma.Split().Length; i++)
        {
            int k = 0;
            for (int j = 0; j < kalamat.Count; j++)
            {
                if (level.rahnoma.Split()[i] != kalamat[j].kalame)
                {
                    k++;
                }
            }
            // k counts the words that differ from the token; k equal to the word count means the
            // token is plain text. A token matching several entries is emitted once per match.
            if (k == kalamat.Count)
            {
                eibarat = RTLService.Convert(level.rahnoma.Split()[i], NumberFormat.English, ConvertDirection.ToTarget) + eibarat;
            }
            if (k < kalamat.Count)
            {
                for (int j = 0; j < kalamat.Count; j++)
                {
                    if (level.rahnoma.Split()[i] == kalamat[j].kalame && kalamat[j].kamel_shode == true)
                    {
                        eibarat = RTLService.Convert(level.rahnoma.Split()[i], NumberFormat.English, ConvertDirection.ToTarget) + eibarat;
                    }
                    if (level.rahnoma.Split()[i] == kalamat[j].kalame && kalamat[j].kamel_shode == false)
                    {
                        for (int h = 0; h < kalamat[j].kalame.Length; h++)
                        {
                            eibarat = "ـ" + eibarat;
                        }
                    }
                }
            }
            eibarat = " " + eibarat;
        }
        return eibarat;
    }

    public string rahnoma_gir_()
    {
        string eibarat = "";
        for (int i = 0; i < level.rahnoma.Split().Length; i++)
        {
            int k = 0;
            for (int j = 0; j < kalamat.Count; j++)
            {
                if (level.rahnoma.Split()[i].ToUpper() != kalamat[j].kalame.ToUpper())
                {
                    k++;
                }
            }
            if (k == kalamat.Count)
            {
                eibarat = eibarat + level.rahnoma.Split()[i];
            }
            if (k < kalamat.Count)
            {
                for (int j = 0; j < kalamat.Count; j++)
                {
                    if (level.rahnoma.Split()[i].ToUpper() == kalamat[j].kalame.ToUpper() && kalamat[j].kamel_shode == true)
                    {
                        eibarat = eibarat + level.rahnoma.Split()[i];
                    }
                    if (level.rahnoma.Split()[i].ToUpper() == kalamat[j].kalame.ToUpper() && kalamat[j].kamel_shode == false)
                    {
                        for (int h = 0; h < kalamat[j].kalame.Length; h++)
                        {
                            eibarat = eibarat + "_";
                        }
                    }
                }
            }
            eibarat = eibarat + " ";
        }
        return eibarat;
    }

    #region tashkile ollieh

    public IEnumerator on_enable()
    {
        vaght = 0;
        hint_word.GetComponent<CanvasGroup>().interactable = true;
        hint_letter.GetComponent<CanvasGroup>().interactable = true;
        this.zarib = game_controller.GetComponent<zarib>().zarib_;
        this.GetComponent<CanvasGroup>().alpha = 0;

        // Each match is replaced in place with Remove and then Insert at the same index.
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            for (int j = 0; j < level.kalamat[i].Length; j++)
            {
                if (level.kalamat[i][j].ToString() == ye)
                {
                    level.kalamat[i] = level.kalamat[i].Remove(j, 1);
                    level.kalamat[i] = level.kalamat[i].Insert(j, ye_dorost);
                }
            }
        }
        for (int i = 0; i < level.rahnoma.Length; i++)
        {
            if (level.rahnoma[i].ToString() == ye)
            {
                level.rahnoma = level.rahnoma.Remove(i, 1);
                level.rahnoma = level.rahnoma.Insert(i, ye_dorost);
            }
        }
        for (int i = 0; i < level.kalameye_darham.Length; i++)
        {
            if (level.kalameye_darham[i].ToString() == ye)
            {
                level.kalameye_darham = level.kalameye_darham.Remove(i, 1);
                level.kalameye_darham = level.kalameye_darham.Insert(i, ye_dorost);
            }
        }
        // Cuts the scrambled string into rows by word length; for example, words CAT and DOG with
        // TACGOD give TAC and GOD.
        level.darham = tabdile_kalame_y_e_darham_be_kalamate_daraham(level.kalamat, level.kalameye_darham);

        marhale_tamam_shod = false;
        tutorial_1.SetActive(false);
        tutorial_2.SetActive(false);
        tutorial_3.SetActive(false);
        hint_word_ = false;
        hint_letter_ = false;
        hint_letter__.SetActive(false);
        hint_word__.SetActive(false);
        // One entry per word, cleared first, so a second enable of the same level keeps one per word.
        level.kalamate_pishnahadie_hint_letter.Clear();
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            level.kalamate_pishnahadie_hint_letter.Add("");
        }

        pooshesh.SetActive(false);
        rahnoma.text = level.rahnoma;

        too_khali.GetComponent<CanvasGroup>().alpha = 0;
        mikh.Clear();
        for (int i = 0; i < mikh_ha_.Length; i++)
        {
            mikh.Add(mikh_ha_[i]);
        }

        // Layout order matters. Rows and blocks are activated first, and
        // size_bloki_e_too_khali_bede sets the unit counts before arz_ya_ertefa_e_har_blok reads
        // them; spacing and sizes are applied after that.
        radif_ha_va_blok_ha_faal_kon(level.darham);
        size_bloki_e_too_khali_bede(level.darham);
        arz_ya_ertefa_e_har_blok(level.darham);
        fasele_y_e_radif_ha(level.darham);
        andazeye_radif_va_blok_ha_saz(level.darham);
        StartCoroutine(blok_dar_jay_e_khod_dar_radif_ha());
        // Waits for the layout pass so the blocks have their final positions before blok_ha_saz
        // records them as slot positions.
        yield return blok_dar_jay_e_khod_dar_radif_ha();
        // Records blocks from the laid-out originals, styles their text and then clones them into
        // blok_ha_; styling comes before cloning so the clones carry it.
        blok_ha_saz(level.darham);
        matn_e_blok_ha();
        blok_ha_saz_2();
        for (int i = 0; i < blok_ha.Count; i++)
        {
            updategar(i);
        }
        for (int i = 0; i < blok_ha.Count; i++)
        {
            blok_ha[i].blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
            blok_ha[i].blok.GetComponent<dragable>().enabled = true;
        }
        // Rows, targets and the solved-word list are built from the current letters; kalamat_saz
        // must run before rahnoma_gir below.
        radif_ha_saz();
        kalamate_pihnahadue_hint_letter_jadid();
        kalamat_saz();

        if (level.rahnoma_ != null)
        {
            rahnoma__.gameObject.SetActive(true);
            rahnoma___.gameObject.SetActive(true);
        }
        if (level.rahnoma_ == null)
        {
            rahnoma__.gameObject.SetActive(false);
            rahnoma___.gameObject.SetActive(false);
        }
        if (level.rahnoma == "")
        {
            rahnoma.gameObject.SetActive(false);
        }
        if (level.rahnoma != "")
        {
            rahnoma.gameObject.SetActive(true);
        }

        rahnoma__.sprite = level.rahnoma_;
        rahnoma___.sprite = level.rahnoma_;
        // '#' in the clue becomes a line break only after the clue is built.
        rahnoma.text = rahnoma_gir().Replace("#", "\n");

        if (level.level_code == "1")
        {
            tutorial_1.SetActive(true);
        }
        if (level.level_code == "2")
        {
            tutorial_2.SetActive(true);
        }
        if (level.level_code == "3")
        {
            tutorial_3.SetActive(true);
        }
        // Level 1 starts without the idle shake of the hint buttons.
        if (level.level_code != "1")
        {
            StartCoroutine(shoroo_e_larzesh());
        }
        game_controller.GetComponent<seda_controller>().seda_ejra_kon_("asli", "avale bazi");
        too_khali.GetComponent<CanvasGroup>().alpha = 1;

        StartCoroutine(marhale_tamam_shode());

        // Locks rows that already spell a word at start, without sound or animation.
        kontrole_kalame_y_e_kamel_shode_dar_aval();

        GetComponent<CanvasGroup>().DOFade(1, 0.5f);
        yield return new WaitForSeconds(0.5f);
    }

    public void kalamate_pishnahadie_hint_letter()
    {
        for (int i = 0; i < radif_ha.Count; i++)
        {
            if (radif_ha[i].kamel_shode == true)
            {
                string kalameye_radif_darhame = daryafte_kalameye_radif(i);
                for (int j = 0; j < level.kalamat.Count; j++)
                {
                    if (j != i && level.kalamat[j] == kalameye_radif_darhame)
                    {
                        level.kalamate_pishnahadie_hint_letter[i] = kalameye_radif_darhame;
                        level.kalamate_pishnahadie_hint_letter[j] = level.kalamat[i];
                    }
                }
            }
        }
    }

    public void set_hazer()
    {

    }

    public void set_mikh()
    {

    }

    public string get_kalamat_hazer()
    {
        string eibarat = "";
        string eibarat_ = "";
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            eibarat_ = eibarat_ + level.kalamat[i];
        }
        if (ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_hame") != eibarat_)
        {
            for (int i = 0; i < level.darham.Count; i++)
            {
                eibarat = eibarat + level.darham[i];
            }
        }
        if (ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_hame") == eibarat_)
        {
            eibarat = ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_hazer");
        }
        return eibarat;
    }

    public string get_kalamat_mikh()
    {
        string eibarat = "";
        string eibarat_ = "";
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            eibarat_ = eibarat_ + level.kalamat[i];
        }
        if (ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_hame") != eibarat_)
        {
            for (int i = 0; i < blok_ha.Count; i++)
            {
                eibarat = eibarat + "?";
            }
        }
        if (ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_hame") == eibarat_)
        {
            eibarat = ObscuredPrefs.GetString(level.level_code + "!" + version + "!kalamat_mikh");
        }
        return eibarat;
    }

    public void kalamat_saz()
    {
        kalamat.Clear();
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            kalame_kamel_shode temp = new kalame_kamel_shode();
            temp.kalame = level.kalamat[i];
            bool yaft_shod = false;
            for (int j = 0; j < radif_ha.Count; j++)
            {
                if (daryafte_kalameye_radif(j) == level.kalamat[i])
                {
                    yaft_shod = true;
                }
            }
            temp.kamel_shode = yaft_shod;
            kalamat.Add(temp);
        }
    }

    public void kalamate_pihnahadue_hint_letter_jadid()
    {
        //bakhshi ke kalamate kamel shode ra be daste miavarad
        for (int i = 0; i < radif_ha.Count; i++)
        {
            if (radif_ha[i].kamel_shode == true)
            {
                level.kalamate_pishnahadie_hint_letter[i] = daryafte_kalameye_radif(i);
            }
            else
            {
                level.kalamate_pishnahadie_hint_letter[i] = "";
            }
        }

        //bakhshi ke kalamate pishnahadi ra be daste miavarad
        List<kalameye_pishnahadi> kalamate_pishnahadie_hint_letter_ = new List<kalameye_pishnahadi>();
        List<string> kalamate_pishnahadie_hint_letter_montazere_shanjidan = new List<string>();

        for (int i = 0; i < level.kalamat.Count; i++)
        {
            int kalamate_taghirnakarde = 0;
            // Counts the entries that differ from word i. Because this list has one entry per
            // word, the count reaches the word count only at the last entry and only if no row
            // claimed the word. Duplicate words are each added as candidates.
            for (int j = 0; j < level.kalamate_pishnahadie_hint_letter.Count; j++)
            {
                if (level.kalamat[i] != level.kalamate_pishnahadie_hint_letter[j])
                {
                    kalamate_taghirnakarde++;
                }
                if (kalamate_taghirnakarde == level.kalamat.Count)
                {
                    kalameye_pishnahadi e = new kalameye_pishnahadi();
                    e.kalame = level.kalamat[i];
                    e.pishnahad_shode = false;
                    kalamate_pishnahadie_hint_letter_.Add(e);
                }
            }
        }

        bool halghe_tamam;
        halghe_tamam = false;
        // Each pass fills each empty row with the first unused candidate whose length equals that
        // row's word length; the loop exits only once every candidate is marked suggested.
        // Example: words CAT, DOG, PEN with row 0 solved as DOG give targets DOG, "", "" and
        // candidates CAT and PEN; row 1 then gets CAT and row 2 gets PEN.
        while (halghe_tamam == false)
        {
            for (int i = 0; i < level.kalamate_pishnahadie_hint_letter.Count; i++)
            {
                for (int j = 0; j < kalamate_pishnahadie_hint_letter_.Count; j++)
                {
                    if (level.kalamate_pishnahadie_hint_letter[i] == "" && kalamate_pishnahadie_hint_letter_[j].pishnahad_shode == false && kalamate_pishnahadie_hint_letter_[j].kalame.Length == level.kalamat[i].Length)
                    {
                        kalamate_pishnahadie_hint_letter_[j].pishnahad_shode = true;
                        level.kalamate_pishnahadie_hint_letter[i] = kalamate_pishnahadie_hint_letter_[j].kalame;
                    }
                }
            }
            int kalamate_pishnahadie_hint_letter_pishnahad_shode = 0;
            for (int i = 0; i < kalamate_pishnahadie_hint_letter_.Count; i++)
            {
                if (kalamate_pishnahadie_hint_letter_[i].pishnahad_shode == true)
                {
                    kalamate_pishnahadie_hint_letter_pishnahad_shode++;
                }
            }
            if (kalamate_pishnahadie_hint_letter_pishnahad_shode == kalamate_pishnahadie_hint_letter_.Count)
            {
                halghe_tamam = true;
            }
        }
    }

    private void OnDisable()
    {
        radif_ha.Clear();
        blok_ha.Clear();
    }
    #endregion

    #region tashkile 2

    public void radif_ha_saz()
    {
        radif_ha.Clear();
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            bool radif_pr_shod = false;
            int shomare = 0;
            radif temp = new radif();

            for (int j = 0; j < blok_ha.Count; j++)
            {
                if (blok_ha[j].radife_blok == i && radif_pr_shod == false && shomare < level.kalamat[i].Length)
                {
                    temp.blok_ha.Add(blok_ha[j]);
                    shomare = shomare + 1;
                    if (shomare == level.kalamat[i].Length)
                    {
                        radif_pr_shod = true;
                    }
                }
            }
            radif_ha.Add(temp);
        }
        radif_ha_kamel_shode_saz();
    }

    public void radif_ha_kamel_shode_saz()
    {
        for (int i = 0; i < radif_ha.Count; i++)
        {
            int kamel_shode = 0;
            for (int j = 0; j < radif_ha[i].blok_ha.Count; j++)
            {
                if (radif_ha[i].blok_ha[j].kamel_shode)
                {
                    kamel_shode = kamel_shode + 1;
                }
            }
            if (kamel_shode == radif_ha[i].blok_ha.Count)
            {
                radif_ha[i].kamel_shode = true;
            }
        }
    }

    public void zakhireye_vaziate_level(string level_code)
    {

    }

    public void daryafte_darham(string level_code)
    {

    }

    public void daryafte_vaziate_blok_ha(string level_code)
    {

    }

    public void blok_ha_saz_2()
    {
        foreach (Transform item in blok_ha_.transform)
        {
            Destroy(item.gameObject);
        }
        for (int i = 0; i < blok_ha.Count; i++)
        {
            GameObject blok_ = blok_ha[i].blok;
            blok_ha[i].blok = Instantiate(blok_, blok_.transform.position, blok_.transform.rotation, blok_ha_.transform);
            blok_.gameObject.SetActive(false);
        }
    }

    public void blok_ha_saz(List<string> kalamat)
    {
        blok_ha.Clear();
        int shomare = 0;
        for (int i = 0; i < kalamat.Count; i++)
        {
            for (int j = 0; j < kalamat[i].Length; j++)
            {
                blok_ temp = new blok_();
                temp.blok = too_khali.transform.GetChild(i).transform.GetChild(j).gameObject;
                temp.mogheiat_e_avalie_y_e_blok = too_khali.transform.GetChild(i).transform.GetChild(j).GetComponent<RectTransform>().position;
                temp.harf_e_blok = kalamat[i][j].ToString();
                temp.radife_blok = i;
                temp.shomare_y_e_blok_dar_radif = j;
                temp.shomareye_blok = shomare;
                temp.blok.GetComponent<blok>().shomareye_blok = shomare;
                shomare = shomare + 1;
                blok_ha.Add(temp);
            }
        }
    }

    public blok_ daryafte_blok(int shomareye_blok)
    {
        blok_ eibarat = null;
        for (int i = 0; i < blok_ha.Count; i++)
        {
            if (blok_ha[i].shomareye_blok == shomareye_blok)
            {
                eibarat = blok_ha[i];
            }
        }
        return eibarat;
    }

    public float arz_ya_ertefa_e_har_blok(List<string> kalamat)
    {
        float ertefa_e_tookhali = 0;
        float arz_e_toolaniee_tookhali = 0;
        float arz_e_mahdoode = mahdoode_y_e_too_khali.GetComponent<RectTransform>().rect.width;
        float ertefa_e_mahdoode = mahdoode_y_e_too_khali.GetComponent<RectTransform>().rect.height;

        float toole_e_mahdoode = (mahdoode_y_e_too_khali.transform.Find("too khali bala rast").transform.position - mahdoode_y_e_too_khali.transform.Find("too khali bala chap").transform.position).magnitude;
        float ertefae_e_mahdode = (mahdoode_y_e_too_khali.transform.Find("too khali bala rast").transform.position - mahdoode_y_e_too_khali.transform.Find("too khali paiin rast").transform.position).magnitude;

        if ((arz_e_mahdoode / arz_e_tookhali_be_blok) > (ertefa_e_mahdoode / ertefa_e_tookhali_be_blok))
        {
            ertefa_e_tookhali = ertefa_e_mahdoode / ertefa_e_tookhali_be_blok;
            arz_e_toolaniee_tookhali = ertefae_e_mahdode / ertefa_e_tookhali_be_blok;
        }
        if ((arz_e_mahdoode / arz_e_tookhali_be_blok) <= (ertefa_e_mahdoode / ertefa_e_tookhali_be_blok))
        {
            ertefa_e_tookhali = arz_e_mahdoode / arz_e_tookhali_be_blok;
            arz_e_toolaniee_tookhali = toole_e_mahdoode / arz_e_tookhali_be_blok;
        }

        arz_ya_ertefae_har_blok_ = arz_e_toolaniee_tookhali;
        arz_ya_ertefae_har_blok = ertefa_e_tookhali;
        return ertefa_e_tookhali;
    }

    public void fasele_y_e_radif_ha(List<string> kalamat)
    {
        float ertefa_e_mahdoode = mahdoode_y_e_too_khali.GetComponent<RectTransform>().rect.height;
        float fasele_e_beyne_har_radif_ha;
        fasele_e_beyne_har_radif_ha = (ertefa_e_mahdoode - (arz_ya_ertefa_e_har_blok(kalamat) * kalamat.Count)) / (kalamat.Count - 1);
        too_khali.GetComponent<VerticalLayoutGroup>().spacing = fasele_e_beyne_har_radif_ha;
        too_khali.GetComponent<VerticalLayoutGroup>().padding.top = -300;
        if (level.kalamat.Count == 2)
        {
            too_khali.GetComponent<VerticalLayoutGroup>().padding.top = -250;
            too_khali.GetComponent<VerticalLayoutGroup>().spacing = fasele_e_beyne_har_radif_ha / 2;
        }
        if (level.kalamat.Count == 1)
        {
            too_khali.GetComponent<VerticalLayoutGroup>().padding.top = -150;
            too_khali.GetComponent<VerticalLayoutGroup>().spacing = 0;
        }
        if (level.kalamat.Count == 3)
        {
            too_khali.GetComponent<VerticalLayoutGroup>().padding.top = -300;
            too_khali.GetComponent<VerticalLayoutGroup>().spacing = fasele_e_beyne_har_radif_ha / 1.1f;
        }
    }

    public void size_bloki_e_too_khali_bede(List<string> kalamat_e_har_radif)
    {
        ertefa_e_tookhali_be_blok = ((kalamat_e_har_radif.Count - 1) * 1.2f) + 1;
        float bishtarin_harf = 0;
        for (int i = 0; i < kalamat_e_har_radif.Count; i++)
        {
            if (bishtarin_harf < kalamat_e_har_radif[i].Length)
            {
                bishtarin_harf = kalamat_e_har_radif[i].Length;
            }
        }
        arz_e_tookhali_be_blok = bishtarin_harf;
    }

    public void radif_ha_va_blok_ha_faal_kon(List<string> kalamat_e_har_radif)
    {
        foreach (Transform radif in too_khali.transform)
        {
            radif.gameObject.SetActive(false);
            foreach (Transform blok_ in radif)
            {
                blok_.gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < kalamat_e_har_radif.Count; i++)
        {
            too_khali.transform.GetChild(i).gameObject.SetActive(true);
            for (int j = 0; j < kalamat_e_har_radif[i].Length; j++)
            {
                too_khali.transform.GetChild(i).transform.GetChild(j).gameObject.SetActive(true);
            }
        }
    }

    public void andazeye_radif_va_blok_ha_saz(List<string> kalamat)
    {
        for (int i = 0; i < too_khali.transform.childCount; i++)
        {
            if (too_khali.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                too_khali.transform.GetChild(i).gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(arz_ya_ertefae_har_blok * kalamat[i].Length, arz_ya_ertefae_har_blok);
                for (int j = 0; j < too_khali.transform.GetChild(i).childCount; j++)
                {
                    if (too_khali.transform.GetChild(i).transform.GetChild(j).gameObject.activeInHierarchy)
                    {
                        too_khali.transform.GetChild(i).transform.GetChild(j).gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(arz_ya_ertefae_har_blok * 0.95f, arz_ya_ertefae_har_blok * 0.95f);
                    }
                }
            }
        }
    }

    public IEnumerator blok_dar_jay_e_khod_dar_radif_ha()
    {
        for (int i = 0; i < too_khali.transform.childCount; i++)
        {
            if (too_khali.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                too_khali.transform.GetChild(i).gameObject.GetComponent<HorizontalLayoutGroup>().enabled = true;
            }
        }
        yield return new WaitForSeconds(Time.deltaTime);
        for (int i = 0; i < too_khali.transform.childCount; i++)
        {
            if (too_khali.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                too_khali.transform.GetChild(i).gameObject.GetComponent<HorizontalLayoutGroup>().enabled = false;
            }
        }
        too_khali.GetComponent<VerticalLayoutGroup>().enabled = true;
        yield return new WaitForSeconds(Time.deltaTime);
        too_khali.GetComponent<VerticalLayoutGroup>().enabled = false;
        yield return new WaitForSeconds(Time.deltaTime);
        yield return null;
    }

    public void updategar_r(int shomareye_blok)
    {
        //color
        if (daryafte_blok(shomareye_blok).hint_letter_hichi == false && daryafte_blok(shomareye_blok).hint_letter_namaloom == false)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = true;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
        }
        if (daryafte_blok(shomareye_blok).hint_letter_hichi == true)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = false;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<Image>().color = Color.black;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0.3f;
        }
        if (daryafte_blok(shomareye_blok).hint_letter_namaloom == true)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = false;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
        }
    }

    public void updategar(int shomareye_blok)
    {
        //matn
        daryafte_blok(shomareye_blok).blok.transform.Find("Text").GetComponent<Text>().text = daryafte_blok(shomareye_blok).harf_e_blok;
        //mikh
        daryafte_blok(shomareye_blok).blok.transform.Find("mikh").gameObject.SetActive(daryafte_blok(shomareye_blok).mikh);
        //color
        if (daryafte_blok(shomareye_blok).hint_letter_hichi == false && daryafte_blok(shomareye_blok).hint_letter_namaloom == false)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = true;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
        }
        if (daryafte_blok(shomareye_blok).hint_letter_hichi == true)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = false;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<Image>().color = Color.black;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0.3f;
        }
        if (daryafte_blok(shomareye_blok).hint_letter_namaloom == true)
        {
            daryafte_blok(shomareye_blok).blok.GetComponent<dragable>().enabled = false;
            daryafte_blok(shomareye_blok).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
        }
    }

    public void matn_e_blok_ha()
    {
        float x = arz_ya_ertefae_har_blok / 100f;
        for (int i = 0; i < blok_ha.Count; i++)
        {
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Text>().font = game_controller.GetComponent<text_controller>().daryafte_font("sang", "blok");
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Text>().fontSize = (int)(game_controller.GetComponent<text_controller>().daryafte_size_matn("sang", "blok") * x);
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Text>().color = game_controller.GetComponent<text_controller>().daryafte_rang("sang", "blok");
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Shadow>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_shadow("sang", "blok");
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Shadow>().effectColor = game_controller.GetComponent<text_controller>().daryafte_rang_shadow("sang", "blok");
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Outline>().effectDistance = game_controller.GetComponent<text_controller>().daryafte_outline("sang", "blok");
            daryafte_blok(i).blok.transform.Find("Text").GetComponent<Outline>().effectColor = game_controller.GetComponent<text_controller>().daryafte_rang_outline("sang", "blok");
        }
    }
    //ba kalameye darham va liste kalamat, kalamate darham ra misazad
    public List<string> tabdile_kalame_y_e_darham_be_kalamate_daraham(List<string> kalamat, string kalameye_darham)
    {
        List<string> eibarat = new List<string>();
        int harfe_kalameye_darham = 0;
        for (int i = 0; i < kalamat.Count; i++)
        {
            string kalame_temp = null;
            for (int j = 0; j < kalamat[i].Length; j++)
            {
                kalame_temp = kalame_temp + kalameye_darham[harfe_kalameye_darham].ToString();
                harfe_kalameye_darham++;
            }
            eibarat.Add(kalame_temp);
        }
        return eibarat;
    }

    public string daryafte_kalameye_radif(int shomareye_radif)
    {
        string eibarat = "";
        for (int i = 0; i < blok_ha.Count; i++)
        {
            if (blok_ha[i].radife_blok == shomareye_radif)
            {
                eibarat = eibarat + blok_ha[i].harf_e_blok;
            }
        }
        return eibarat;
    }

    public IEnumerator kontrole_kalame_y_e_kamel_shode()
    {
        hint_word.GetComponent<CanvasGroup>().interactable = false;
        hint_letter.GetComponent<CanvasGroup>().interactable = false;
        //check kalame kamel shode

        for (int i = 0; i < level.kalamat.Count; i++)
        {
            string kalameye_radif = "";

            for (int j = 0; j < blok_ha.Count; j++)
            {
                if (blok_ha[j].radife_blok == i)
                {
                    kalameye_radif = kalameye_radif + blok_ha[j].harf_e_blok;
                }
            }

            for (int j = 0; j < level.kalamat.Count; j++)
            {
                if (kalameye_radif == level.kalamat[j])
                {
                    for (int p = 0; p < blok_ha.Count; p++)
                    {
                        if (blok_ha[p].radife_blok == i)
                        {
                            if (blok_ha[p].kamel_shode == false)
                            {
                                blok_ha[p].mikh = true;
                            }
                        }
                    }
                }
            }//mikh

            for (int j = 0; j < level.kalamat.Count; j++)
            {
                if (kalameye_radif == level.kalamat[j])
                {
                    for (int p = 0; p < blok_ha.Count; p++)
                    {
                        if (blok_ha[p].radife_blok == i)
                        {
                            if (blok_ha[p].kamel_shode == false)
                            {
                                game_controller.GetComponent<seda_controller>().seda_ejra_kon_("asli", "kamel shod");
                                // Solving a block resets the idle timer, so the hint buttons do
                                // not shake right after progress.
                                vaght = 0;
                                blok_ha[p].kamel_shode = true;
                                blok_ha[p].mikh = true;
                                updategar(p);
                                daryafte_blok(p).blok.transform.DOPunchScale(new Vector2(0.3f, 0.3f), 1, 1, 1f);
                                yield return new WaitForSeconds(0.2f);
                            }
                        }
                    }
                }
            }//kamel shode va sedaye an
        }

        hint_word.GetComponent<CanvasGroup>().interactable = true;
        hint_letter.GetComponent<CanvasGroup>().interactable = true;

        radif_ha_kamel_shode_saz();
        set_hazer();
        set_mikh();
        kalamate_pihnahadue_hint_letter_jadid();
        kalamat_saz();
        rahnoma.text = rahnoma_gir().Replace("#", "\n");
        yield return null;
    }

    public void kontrole_kalame_y_e_kamel_shode_dar_aval()
    {
        for (int i = 0; i < level.kalamat.Count; i++)
        {
            string kalameye_radif = "";

            for (int j = 0; j < blok_ha.Count; j++)
            {
                if (blok_ha[j].radife_blok == i)
                {
                    kalameye_radif = kalameye_radif + blok_ha[j].harf_e_blok;
                }
            }

            for (int j = 0; j < level.kalamat.Count; j++)
            {
                if (kalameye_radif == level.kalamat[j])
                {
                    for (int p = 0; p < blok_ha.Count; p++)
                    {
                        if (blok_ha[p].radife_blok == i)
                        {
                            if (blok_ha[p].kamel_shode == false)
                            {
                                blok_ha[p].kamel_shode = true;
                                blok_ha[p].mikh = true;
                                updategar(p);
                            }
                        }
                    }
                }
            }
        }
        radif_ha_kamel_shode_saz();
        kalamate_pihnahadue_hint_letter_jadid();
    }

    public IEnumerator blok_text_rang(int shomare_y_e_blok)
    {
        daryafte_blok(shomare_y_e_blok).blok.transform.Find("Text").GetComponent<Text>().color = Color.blue;
        yield return new WaitForSeconds(3);
        daryafte_blok(shomare_y_e_blok).blok.transform.Find("Text").GetComponent<Text>().color = game_controller.GetComponent<text_controller>().daryafte_rang("sang", "blok");
    }

    public IEnumerator shoroo_e_larzesh()
    {
        while (true)
        {
            vaght = vaght + Time.deltaTime;
            yield return new WaitForSeconds(Time.deltaTime);
            if (vaght >= 10)
            {
                hint_letter.transform.DOPunchPosition(new Vector2(10, 20), 3, 10, 3, false);
                hint_word.transform.DOPunchPosition(new Vector2(-10, 20), 3, 10, 3, false);
                vaght = 0;
            }
        }
    }

    private void Update()
    {
        if (hint_word_ == true || hint_letter_ == true)
        {
            vaght = 0;
        }
    }

    public IEnumerator marhale_tamam_shode()
    {
        while (marhale_tamam_shod == false)
        {
            if (aya_barande_shodi())
            {
                hint_letter_ = true;
                hint_word_ = true;
                tutorial_1.SetActive(false);
                tutorial_2.SetActive(false);
                tutorial_3.SetActive(false);
                game_controller.GetComponent<back>().back_disable = true;
                game_controller.GetComponent<mored>().daryafte_mored("menu_bala").GetComponent<menu_bala>().back_disable = true;
                if (level.level_code != "1")
                {
                    yield return new WaitForSeconds(2);
                }
                if (level.level_code == "1")
                {
                    yield return new WaitForSeconds(2);
                }

                marhale_tamam_shod = true;
                game_controller.GetComponent<interstial_ads>().level_is_completed_check_for_show_interstitial(int.Parse(level.level_code));

                game_controller.GetComponent<navigation>().anjam_e_navigation_("barande shodi part 1");
            }
            yield return new WaitForSeconds(0.5f);
        }
    }
    #endregion

    #region dar hale harekat

    public void tavize_do_blok(int asli, int dovomi)
    {
        blok_ha[asli].blok.GetComponent<CanvasGroup>().alpha = 1;
        blok_ha[asli].blok.GetComponent<RectTransform>().localScale = Vector2.one;
        Vector2 jaye_blok_asli = blok_ha[dovomi].blok.transform.position;
        Vector2 jaye_blok_dovomi = blok_ha[asli].blok.transform.position;
        blok_ha[asli].blok.transform.position = jaye_blok_asli;
        blok_ha[dovomi].blok.transform.position = jaye_blok_dovomi;
        string harfe_blok_asli = blok_ha[asli].harf_e_blok;
        string harfe_blok_dovomi = blok_ha[dovomi].harf_e_blok;
        blok_ha[asli].harf_e_blok = harfe_blok_dovomi;
        blok_ha[dovomi].harf_e_blok = harfe_blok_asli;
        updategar(asli);
        updategar(dovomi);
        blok_ha[asli].blok.transform.DOMove(blok_ha[asli].mogheiat_e_avalie_y_e_blok, 0.4f);
        blok_ha[dovomi].blok.transform.DOMove(blok_ha[dovomi].mogheiat_e_avalie_y_e_blok, 0.05f);
        StartCoroutine(kontrole_kalame_y_e_kamel_shode());
    }

    public void paresh_be_balaye_blok(int shomareye_blok)
    {
        blok_ha[shomareye_blok].blok.GetComponent<RectTransform>().DOMove(new Vector2(blok_ha[shomareye_blok].mogheiat_e_avalie_y_e_blok.x, blok_ha[shomareye_blok].mogheiat_e_avalie_y_e_blok.y + (arz_ya_ertefae_har_blok_ / 4)), 0.05f);
    }

    public void paresh_be_paiine_blok(int shomareye_blok)
    {
        blok_ha[shomareye_blok].blok.GetComponent<RectTransform>().DOMove(blok_ha[shomareye_blok].mogheiat_e_avalie_y_e_blok, 0.05f);
    }
    #endregion

    #region hint letter
    public void letter_hint()
    {
        List<int> blok_ha_mojoode_baraye_hint = new List<int>();
        bool hint_available = false;
        for (int i = 0; i < blok_ha.Count; i++)//daryafte mojodi ha baraye hint
        {
            if (blok_ha[i].kamel_shode == false && blok_ha[i].mikh == false)
            {
                if (blok_ha[i].harf_e_blok != level.kalamate_pishnahadie_hint_letter[blok_ha[i].radife_blok][blok_ha[i].shomare_y_e_blok_dar_radif].ToString() && hint_available == false)
                {
                    blok_ha_mojoode_baraye_hint.Add(i);
                    for (int j = 0; j < blok_ha.Count; j++)
                    {
                        if (blok_ha[j].kamel_shode == false && blok_ha[j].mikh == false)
                        {
                            if (blok_ha[j].harf_e_blok == level.kalamate_pishnahadie_hint_letter[blok_ha[i].radife_blok][blok_ha[i].shomare_y_e_blok_dar_radif].ToString())
                            {
                                if (blok_ha[j].harf_e_blok != level.kalamate_pishnahadie_hint_letter[blok_ha[j].radife_blok][blok_ha[j].shomare_y_e_blok_dar_radif].ToString() && hint_available == false)//agar jayshan ghalat bashad
                                {
                                    blok_ha_mojoode_baraye_hint.Add(j);
                                    hint_available = true;
                                }
                            }
                        }
                    }
                }

            }
        }
        namaloom_ = blok_ha_mojoode_baraye_hint[0];
        dorost_ = blok_ha_mojoode_baraye_hint[1];
    }

    public IEnumerator anjame_hint_e_letter()
    {
        if (game_controller.GetComponent<emtiaz>().emtiaz_kam_beshavad(-75) == true)
        {
            hint_letter_ = true;
            hint_letter__.SetActive(true);
            tutorial_2.SetActive(false);
            tutorial_1.SetActive(false);
            for (int i = 0; i < blok_ha.Count; i++)
            {
                if (i != namaloom_ && i != dorost_)
                {
                    blok_ha[i].hint_letter_hichi = true;
                }
                if (i == namaloom_)
                {
                    blok_ha[i].hint_letter_namaloom = true;
                }
                if (i == dorost_)
                {
                    blok_ha[i].hint_letter_dorost = true;
                }
            }
            for (int i = 0; i < blok_ha.Count; i++)
            {
                updategar_r(i);
            }
            pooshesh.SetActive(true);
            //ta vaghti ke dar blok asli harfi ghere az harf e dorost hast, rang ha mimanand
            while (blok_ha[namaloom_].harf_e_blok != level.kalamate_pishnahadie_hint_letter[blok_ha[namaloom_].radife_blok][blok_ha[namaloom_].shomare_y_e_blok_dar_radif].ToString())
            {
                // Repainted every frame because a swap calls updategar, which sets the overlay
                // alpha of non-hichi blocks to 0.
                daryafte_blok(dorost_).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0.3f;
                daryafte_blok(dorost_).blok.transform.Find("rang").GetComponent<Image>().color = Color.green;
                daryafte_blok(namaloom_).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0.3f;
                daryafte_blok(namaloom_).blok.transform.Find("rang").GetComponent<Image>().color = Color.red;
                yield return new WaitForSeconds(Time.deltaTime);
            }
            daryafte_blok(dorost_).blok.transform.Find("rang").GetComponent<Image>().color = Color.clear;
            daryafte_blok(namaloom_).blok.transform.Find("rang").GetComponent<Image>().color = Color.clear;
            for (int i = 0; i < blok_ha.Count; i++)
            {
                blok_ha[i].hint_letter_hichi = false;
                blok_ha[i].hint_letter_namaloom = false;
                blok_ha[i].hint_letter_dorost = false;
            }
            for (int i = 0; i < blok_ha.Count; i++)
            {
                updategar_r(i);
            }
            hint_letter_ = false;
            hint_letter__.SetActive(false);
            pooshesh.SetActive(false);
        }
    }
    #endregion

    #region hint word
    public string word_hint()
    {
        string eibarat = "";
        for (int i = level.kalamat.Count - 1; i >= 0; i--)
        {
            int kalame_ok = 0;
            for (int j = 0; j < radif_ha.Count; j++)
            {
                if (daryafte_kalameye_radif(j) != level.kalamat[i])
                {
                    kalame_ok++;
                }
            }
            if (kalame_ok == radif_ha.Count)
            {
                eibarat = level.kalamat[i];
            }
        }
        return eibarat;
    }

    public List<int> shomare_y_e_blok_haye_hint_word(string kalame)
    {
        List<int> shomareye_bloki = new List<int>();
        for (int i = 0; i < blok_ha.Count; i++)
        {
            blok_ha[i].hint_word = false;
        }
        for (int i = 0; i < kalame.Length; i++)
        {
            bool b = false;
            for (int j = 0; j < blok_ha.Count; j++)
            {
                if (blok_ha[j].hint_word == false && blok_ha[j].kamel_shode == false && b == false)
                {
                    if (blok_ha[j].harf_e_blok == kalame[i].ToString())
                    {
                        shomareye_bloki.Add(j);
                        blok_ha[j].hint_word = true;
                        b = true;
                    }
                }
            }
        }
        return shomareye_bloki;
    }

    public IEnumerator kalame_y_e_dorost_ra_neshan_bede()
    {
        if (game_controller.GetComponent<emtiaz>().emtiaz_kam_beshavad(-150) == true)
        {
            hint_word_ = true;
            hint_word__.SetActive(true);
            tutorial_3.SetActive(false);
            tutorial_1.SetActive(false);

            pooshesh.SetActive(true);
            for (int i = 0; i < blok_ha.Count; i++)
            {
                daryafte_blok(i).blok.transform.Find("rang").GetComponent<Image>().color = Color.black;
                daryafte_blok(i).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0.3f;
                daryafte_blok(i).blok.GetComponent<dragable>().enabled = false;
            }
            List<int> shomare_y_e_blok_haye_dakhele_kalame_dorost = shomare_y_e_blok_haye_hint_word(word_hint());

            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < shomare_y_e_blok_haye_dakhele_kalame_dorost.Count; i++)
                {
                    daryafte_blok(shomare_y_e_blok_haye_dakhele_kalame_dorost[i]).blok.transform.Find("rang").GetComponent<Image>().color = rang_e_hint_e_word;
                    game_controller.GetComponent<seda_controller>().seda_ejra_kon_("asli", "dinge hinte word");
                    yield return new WaitForSeconds(1);
                }
                yield return new WaitForSeconds(0.5f);
                for (int i = 0; i < shomare_y_e_blok_haye_dakhele_kalame_dorost.Count; i++)
                {
                    daryafte_blok(shomare_y_e_blok_haye_dakhele_kalame_dorost[i]).blok.transform.Find("rang").GetComponent<Image>().color = Color.black;
                }
                yield return new WaitForSeconds(0.5f);

            }
            pooshesh.SetActive(false);
            for (int i = 0; i < blok_ha.Count; i++)
            {
                daryafte_blok(i).blok.transform.Find("rang").GetComponent<Image>().color = Color.black;
                daryafte_blok(i).blok.transform.Find("rang").GetComponent<CanvasGroup>().alpha = 0;
                daryafte_blok(i).blok.GetComponent<dragable>().enabled = true;
            }
            hint_word_ = false;
            hint_word__.SetActive(false);
        }
    }
    #endregion

    #region aya bazi tamam shode ast

    public bool aya_barande_shodi()
    {
        bool eibarat = false;
        int count = 0;
        for (int i = 0; i < blok_ha.Count; i++)
        {
            if (blok_ha[i].kamel_shode)
            {
                count = count + 1;
            }
        }
        if (count == blok_ha.Count)
        {
            eibarat = true;
        }
        return eibarat;
    }
    #endregion
}
