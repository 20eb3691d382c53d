/*
 * Builds in code the object tree a Unity scene would hold and wires it the way the inspector
 * would. besaz first puts every controller component on one game_controller object and creates the
 * mored list, then builds each screen through safhe, which registers it by name, so that the
 * navigation table read at the end can resolve screens. The static game_controller and mored_list
 * are shared by all the helpers and hold the most recent build. Object and child names matter
 * beyond this file, since Program's report finds children by them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scene that Unity would load: the objects that the scripts look up, their
/// inspector values and the inspector wiring of buttons. Unity's scene itself is not written.
/// </summary>
public static class sahne
{
    /// <summary>
    /// Set by besaz and used by safhe and kaghaz_besaz; a second call to besaz replaces both, and
    /// later screens register in the new list.
    /// </summary>
    static GameObject game_controller;
    static mored mored_list;

    /// <summary>
    /// Each row is a navigation name followed by pairs of screen name and operation, so rows have
    /// odd length; the first row applies "hazfe tadriji" to menu and "ijade tadriji" to marahel.
    /// Every screen name must match a name given to safhe, because the pairs are resolved with
    /// mored.daryafte_mored when this table is read.
    /// </summary>
    static readonly string[][] navigation_ha =
    {
        new[] { "az safheye asli be entekhabe marahel part 1", "menu", "hazfe tadriji", "marahel", "ijade tadriji" },
        new[] { "az entekhabe marahel be safheye asli part 1", "marahel", "hazfe tadriji", "menu", "ijade tadriji" },
        new[] { "az entekhabe marahel be marhale part 1", "marahel", "hazfe tadriji", "bazi", "ijade tadriji" },
        new[] { "az marhale bargard be entekhabe marahel part 1", "bazi", "hazfe tadriji", "marahel", "ijade tadriji" },
        new[] { "barande shodi part 1", "marahel", "piroozie marhale", "barande", "safheye barande" },
        new[] { "bargard be entekhabe marahel", "barande", "hazfe tadriji", "bazi", "hazfe tadriji", "marahel", "ijade tadriji" },
        new[] { "marhaleye baad", "barande", "hazfe tadriji", "kaghaz", "khamoosh roshan" },
        new[] { "boro be mani", "mani", "ijade tadriji" },
        new[] { "bargard az mani", "mani", "hazfe tadriji" },
        new[] { "boro be foroohgah az marahel part 1", "marahel", "namaree tadriji", "forooshgah", "ijade tadriji" },
        new[] { "boro be foroohgah az marhale part 1", "bazi", "namaree tadriji", "forooshgah", "ijade tadriji" },
        new[] { "az forooshgah bargard be marahel part 1", "forooshgah", "hazfe tadriji", "marahel", "ijade tadriji" },
        new[] { "az forooshgah bargard be bazi part 1", "forooshgah", "hazfe tadriji", "bazi", "ijade tadriji" },
    };

    /// <summary>
    /// Key and text pairs for the payam section of text_controller; the message entries built later
    /// refer to these keys.
    /// </summary>
    static readonly string[][] matn_ha =
    {
        new[] { "jayeze", "آفرین! ۳۰ سکه جایزه گرفتی" },
        new[] { "daryaft", "دریافت" },
        new[] { "kambood", "سکه کافی نداری" },
        new[] { "bashe", "باشه" },
        new[] { "khorooj", "از بازی خارج می شوی؟" },
        new[] { "khorooj_dokme", "خروج" },
    };

    /// <summary>
    /// Each name becomes an AudioClip of that name in the single category "asli"; seda_controller
    /// plays only exact name matches, so a name left out here plays nothing.
    /// </summary>
    static readonly string[] seda_ha = { "dokme", "daryafte seke", "jayeze", "kamel shod", "avale bazi", "dinge hinte word", "sedaye_majmooeye_jadid" };

    /// <summary>
    /// Builds the scene and returns game_controller. Player.load starts it.
    /// </summary>
    public static GameObject besaz()
    {
        game_controller = new GameObject("game_controller");
        game_controller.AddComponent<game_controller>();
        // mored_list must be set here, before the first safhe call, since safhe adds every screen
        // to it.
        mored_list = game_controller.AddComponent<mored>();
        navigation navigation = game_controller.AddComponent<navigation>();
        emtiaz emtiaz = game_controller.AddComponent<emtiaz>();
        text_controller text_controller = game_controller.AddComponent<text_controller>();
        seda_controller seda_controller = game_controller.AddComponent<seda_controller>();
        game_controller.AddComponent<zarib>();
        game_controller.AddComponent<back>().game_controller = game_controller;
        tapsell_ads tapsell = game_controller.AddComponent<tapsell_ads>();
        adivery_ads adivery = game_controller.AddComponent<adivery_ads>();
        game_controller.AddComponent<interstial_ads>();
        iap_controller iap = game_controller.AddComponent<iap_controller>();
        game_controller.AddComponent<word>();

        // Three corner markers at (±400, ±300); there is no bottom-left one.
        GameObject pas_zamine = safhe("pas zamine", null, true);
        shey("bala rast", pas_zamine, 400, 300);
        shey("bala chap", pas_zamine, -400, 300);
        shey("paiin rast", pas_zamine, 400, -300);

        GameObject bala = safhe("menu_bala", null, true);
        menu_bala menu_bala = bala.AddComponent<menu_bala>();
        menu_bala.game_controller = game_controller;
        menu_bala.back = dokme("back", bala);
        menu_bala.seda = dokme("seda", bala);
        // The sound button gets an Image so a sprite can be put on it; ba_seda and bi_seda are
        // sprites created by name only.
        menu_bala.seda.gameObject.AddComponent<Image>();
        menu_bala.ba_seda = new Sprite { name = "ba_seda" };
        menu_bala.bi_seda = new Sprite { name = "bi_seda" };
        Button sekke = dokme("sekke", bala);
        // This Text child is the one Program reads for the coin count, through emtiaz_dokme.
        matn("Text", sekke.gameObject);
        Button video = dokme("video", bala);

        GameObject menu_ = safhe("menu", null, true);
        menu menu = menu_.AddComponent<menu>();
        menu.game_controller = game_controller;
        menu.onvan = matn("onvan", menu_, "ضرب المثل");
        menu.shoroo = dokme("shoroo", menu_);
        // The review button's click goes straight to bazarnazar.nazar on the same object.
        Button nazar = dokme("nazar", menu_);
        bazarnazar bazarnazar = nazar.gameObject.AddComponent<bazarnazar>();
        nazar.onClick.AddListener(bazarnazar.nazar);
        shey("BazaarIntents", menu_).AddComponent<LunchBazaarIntents>();
        shey("adad", menu_).AddComponent<AdadPlugin>();

        GameObject marahel_ = safhe("marahel", null, false);
        marahel marahel = marahel_.AddComponent<marahel>();
        marahel.game_controller = game_controller;
        // Nine level buttons, each with Text, ghofl and star children that Program reads to print
        // a level's state.
        for (int i = 0; i < 9; i++)
        {
            // A per-iteration copy: the lambda below captures shomare, so button 3 calls
            // dokme_(2); capturing i itself would hand every button the final value 9.
            int shomare = i;
            Button level_dokme = dokme("dokme_" + (i + 1), marahel_);
            matn("Text", level_dokme.gameObject);
            shey("ghofl", level_dokme.gameObject);
            shey("star", level_dokme.gameObject);
            level_dokme.onClick.AddListener(() => marahel.dokme_(shomare));
            marahel.dokme_ha.Add(level_dokme);
        }
        marahel.baad = dokme("baad", marahel_);
        marahel.ghabl = dokme("ghabl", marahel_);
        marahel.shakhsiat = matn("shakhsiat", marahel_);
        // Two sets of nine entries: m * 9 + i + 1 gives set 0 the codes 1 to 9 and set 1 the codes
        // 10 to 18 (m = 1, i = 0 gives 10); only code 1 starts with vaziat 1, every other entry
        // with 0.
        for (int m = 0; m < 2; m++)
        {
            marahel.majmooe majmooe = new marahel.majmooe { shakhsiat = m == 0 ? "مجموعه یکم" : "مجموعه دوم" };
            for (int i = 0; i < 9; i++)
            {
                majmooe.dokme_ha.Add(new marahel.dokme { level_code = (m * 9 + i + 1).ToString(), vaziat = m == 0 && i == 0 ? 1 : 0 });
            }
            marahel.majmooe_ha.Add(majmooe);
        }

        // bazi starts inactive while its kaghaz child is built active, so the board shows once
        // bazi is switched on.
        GameObject bazi = safhe("bazi", null, false);
        kaghaz_besaz(bazi);

        // The winner screen starts with fixed texts for its title, the reward caption and a reward
        // of 0; zarbolmasal and mani start empty.
        GameObject barande_ = safhe("barande", null, false);
        barande barande = barande_.AddComponent<barande>();
        barande.game_controller = game_controller;
        barande.marhale_y_e_jadid = dokme("marhale_y_e_jadid", barande_);
        barande.mani_b = dokme("mani_b", barande_);
        barande.close = dokme("close_barande", barande_);
        barande.barande_shodi = matn("barande_shodi", barande_, "آفرین!");
        barande.titre_jayeze = matn("titre_jayeze", barande_, "جایزه");
        barande.jayeze = matn("jayeze", barande_, "0");
        barande.zarbolmasal = matn("zarbolmasal", barande_);
        barande.mani = matn("mani", barande_);

        GameObject mani_ = safhe("mani", null, false);
        mani mani = mani_.AddComponent<mani>();
        mani.game_controller = game_controller;
        mani.close = dokme("close_mani", mani_);

        // Unlike the other hidden screens, payam stays active and is hidden by its CanvasGroup
        // alone: alpha 0, not interactable, not blocking raycasts.
        GameObject payam = safhe("payam", null, true);
        payam.GetComponent<CanvasGroup>().alpha = 0;
        payam.GetComponent<CanvasGroup>().interactable = false;
        payam.GetComponent<CanvasGroup>().blocksRaycasts = false;
        payam_ payam_ = payam.AddComponent<payam_>();
        payam_.game_controller = game_controller;
        payam_.matn = ba_saye(matn("matn", payam).gameObject);
        payam_.dokme = dokme("dokme_payam", payam).gameObject;
        payam_.dokme.AddComponent<CanvasGroup>();
        ba_saye(matn("Text", payam_.dokme).gameObject);
        payam_.close = dokme("close_payam", payam).gameObject;
        // Every nam_e_payam and nam_e_dokme here is a key of matn_ha: jayeze with daryaft, kambood
        // with bashe, khorooj with khorooj_dokme; only the first sets close_hazf.
        payam_.payam_ha.Add(new payam_.payam { nam_e_payam = "jayeze", nam_e_dokme = "daryaft", nam_e_amalkard = "jayezee", close_hazf = true });
        payam_.payam_ha.Add(new payam_.payam { nam_e_payam = "kambood", nam_e_dokme = "bashe", nam_e_amalkard = "hazf" });
        payam_.payam_ha.Add(new payam_.payam { nam_e_payam = "khorooj", nam_e_dokme = "khorooj_dokme", nam_e_amalkard = "khoroojj" });

        GameObject forooshgah = safhe("forooshgah", null, false);
        shop shop = forooshgah.AddComponent<shop>();
        shop.item_1 = dokme("item_1", forooshgah);
        shop.item_2 = dokme("item_2", forooshgah);
        shop.item_3 = dokme("item_3", forooshgah);
        shop.item_4 = dokme("item_4", forooshgah);
        shop.item_5 = dokme("item_5", forooshgah);
        // The loading marker is iap_controller's but sits under the shop screen, hidden from the
        // start.
        iap.loading = shey("loading", forooshgah);
        iap.loading.SetActive(false);

        GameObject levels_ = safhe("levels", null, true);
        levels_.AddComponent<levels>().game_controller = game_controller;

        // Runs after every screen exists, because each pair is resolved to its GameObject now
        // rather than when the navigation runs.
        foreach (string[] n in navigation_ha)
        {
            // Every point lasts 0.5 and chains to no other; names ending in "part 1" start with
            // the "dokme" sound, the rest with an empty name, which plays nothing.
            navigation.navigation_point point = new navigation.navigation_point { name_of_navigation = n[0], modat_zaman_e_navigation = 0.5f, name_of_navigation_after_this = "", nam_e_seda_dar_aval = n[0].EndsWith("part 1") ? "dokme" : "" };
            // i runs 1, 3, 5: a row of length 7 gives the pairs (1, 2), (3, 4) and (5, 6).
            for (int i = 1; i < n.Length; i += 2)
            {
                point.mored_ha_.Add(new navigation.mored_ha { mored = mored_list.daryafte_mored(n[i]), amaliat = n[i + 1] });
            }
            navigation.navigations.Add(point);
        }

        // emtiaz starts from 200, and its button is the coin button built in menu_bala.
        emtiaz.emtiaze_avalie = 200;
        emtiaz.game_controller = game_controller;
        emtiaz.emtiaz_dokme = sekke;
        emtiaz.meghdar_zamane_taghir = 0.5f;
        emtiaz.zamane_taghire_tadrijie_emtiaz = 0.1f;

        List<text_controller.motoon> payam_matn_ha = new List<text_controller.motoon>();
        foreach (string[] m in matn_ha)
        {
            // All six message texts share one style: size 40, black, a font named vazir, shadow
            // offset (1, -1) and outline (1, 1).
            payam_matn_ha.Add(new text_controller.motoon { nam = m[0], matn = m[1], size = 40, rang = Color.black, font = new Font { name = "vazir" }, shadow = new Vector2(1, -1), outline = new Vector2(1, 1) });
        }
        // Two sections: payam with the six texts, and sang with a single entry, blok, styled the
        // same but with no text.
        text_controller.bakhsh_ha = new[]
        {
            new text_controller.bakhsh { name_bakhsh = "payam", matn_ha = payam_matn_ha.ToArray() },
            new text_controller.bakhsh { name_bakhsh = "sang", matn_ha = new[] { new text_controller.motoon { nam = "blok", size = 40, rang = Color.black, font = new Font { name = "vazir" } } } },
        };

        AudioClip[] clip_ha = Array.ConvertAll(seda_ha, nam => new AudioClip { name = nam });
        // One category, asli, playing through an AudioSource added to game_controller itself.
        seda_controller.daste_ha = new[] { new seda_controller.daste { nam_e_daste = "asli", pakhsh_konande = game_controller.AddComponent<AudioSource>(), seda_ha = clip_ha } };

        // tapsell_ads_ true routes the rewarded-video button to tapsell; adivery still gets its
        // keys and zones.
        tapsell.tapsell_ads_ = true;
        tapsell.rewarded_button = video.gameObject;
        tapsell.TAPSELLPLUS_KEY = "tapsell-key";
        tapsell.ZONE_ID_rewarded_video = "zone-rewarded-video";
        tapsell.ZONE_ID_ani_video = "zone-interstitial-video";
        tapsell.ZONE_ID_ani_banner = "zone-interstitial-banner";
        tapsell.ZoneID_standard_bannèr = "zone-standard-banner";
        adivery.TAPSELLPLUS_KEY = "adivery-key";
        adivery.ZONE_ID_rewarded_video = "adivery-rewarded-video";
        adivery.ZONE_ID_ani_banner = "adivery-interstitial";
        adivery.ZoneID_standard_bannèr = "adivery-banner";
        // The inspector wiring of the rewarded-video button goes to the SDK that tapsell_ads_ selects.
        video.onClick.AddListener(() =>
        {
            if (tapsell.tapsell_ads_) tapsell.Show_rewarded_video();
            else adivery.Show_rewarded_video();
        });
        return game_controller;
    }

    /// <summary>
    /// Builds the board inside bazi: the kaghaz screen with its hint buttons, an empty area, a 3 by
    /// 8 grid of tiles and the further parts kaghaz takes as fields.
    /// </summary>
    static void kaghaz_besaz(GameObject bazi)
    {
        GameObject kaghaz_ = safhe("kaghaz", bazi, true);
        kaghaz kaghaz = kaghaz_.AddComponent<kaghaz>();
        kaghaz.game_controller = game_controller;
        kaghaz.level = new kaghaz.level_();
        // Two different characters for yeh, the Arabic U+064A and the Persian U+06CC, are handed
        // to kaghaz.
        kaghaz.ye = "ي";
        kaghaz.ye_dorost = "ی";
        kaghaz.hint_letter = dokme("hint_letter", kaghaz_);
        kaghaz.hint_letter.gameObject.AddComponent<CanvasGroup>();
        kaghaz.hint_word = dokme("hint_word", kaghaz_);
        kaghaz.hint_word.gameObject.AddComponent<CanvasGroup>();
        kaghaz.mahdoode_y_e_too_khali = shey("mahdoode_y_e_too_khali", kaghaz_);
        ((RectTransform)kaghaz.mahdoode_y_e_too_khali.transform).sizeDelta = new Vector2(800, 600);
        // Markers at half the 800 by 600 size on each axis, three corners of the area measured
        // from its centre; again none bottom-left.
        shey("too khali bala rast", kaghaz.mahdoode_y_e_too_khali, 400, 300);
        shey("too khali bala chap", kaghaz.mahdoode_y_e_too_khali, -400, 300);
        shey("too khali paiin rast", kaghaz.mahdoode_y_e_too_khali, 400, -300);
        kaghaz.too_khali = shey("too_khali", kaghaz_);
        ((RectTransform)kaghaz.too_khali.transform).sizeDelta = new Vector2(800, 600);
        // Layout groups are added but disabled, so they do not move the rows or tiles placed under
        // them.
        kaghaz.too_khali.AddComponent<VerticalLayoutGroup>().enabled = false;
        kaghaz.too_khali.AddComponent<CanvasGroup>();
        // 3 rows of 8 tiles, 24 in all, named like "khane 2-5" for row 2, column 5.
        for (int i = 0; i < 3; i++)
        {
            GameObject radif = shey("radif " + (i + 1), kaghaz.too_khali);
            radif.AddComponent<HorizontalLayoutGroup>().enabled = false;
            for (int j = 0; j < 8; j++)
            {
                GameObject khane = shey("khane " + (i + 1) + "-" + (j + 1), radif);
                khane.AddComponent<blok>();
                // Each tile's drag handler gets the kaghaz object, not the kaghaz component.
                khane.AddComponent<dragable>().kaghaz = kaghaz_;
                khane.AddComponent<CanvasGroup>();
                ba_saye(matn("Text", khane).gameObject);
                // mikh and rang are what Program's tile report reads: an active mikh prints +, and
                // rang's alpha and Image colour give the hint colour.
                shey("mikh", khane).AddComponent<Image>();
                GameObject rang = shey("rang", khane);
                rang.AddComponent<Image>();
                rang.AddComponent<CanvasGroup>();
            }
        }
        kaghaz.blok_ha_ = shey("blok_ha_", kaghaz_);
        kaghaz.adad = shey("adad", kaghaz_);
        kaghaz.rahnoma = matn("rahnoma", kaghaz_);
        kaghaz.pooshesh = shey("pooshesh", kaghaz_);
        kaghaz.hint_letter__ = shey("hint_letter__", kaghaz_);
        kaghaz.hint_word__ = shey("hint_word__", kaghaz_);
        kaghaz.tutorial_1 = shey("tutorial_1", kaghaz_);
        kaghaz.tutorial_2 = shey("tutorial_2", kaghaz_);
        kaghaz.tutorial_3 = shey("tutorial_3", kaghaz_);
        kaghaz.rahnoma__ = shey("rahnoma__", kaghaz_).AddComponent<Image>();
        kaghaz.rahnoma___ = shey("rahnoma___", kaghaz_).AddComponent<Image>();
        // One named sprite per slot; the array's length is set inside kaghaz.
        for (int i = 0; i < kaghaz.mikh_ha_.Length; i++)
        {
            kaghaz.mikh_ha_[i] = new Sprite { name = "mikh " + (i + 1) };
        }
        // Word hints and the ordinary letter hint share green, so Program prints both as (green);
        // the red letter hint prints as (red).
        kaghaz.rang_e_hint_e_word = Color.green;
        kaghaz.range_hinte_harf = Color.green;
        kaghaz.range_hinte_harf_ghermez = Color.red;
    }

    /// <summary>
    /// A screen: a CanvasGroup and a mored_ with its name, listed in mored. Inactive screens wait at
    /// alpha 0.
    /// </summary>
    static GameObject safhe(string nam, GameObject parent, bool faal)
    {
        GameObject o = shey(nam, parent);
        o.AddComponent<CanvasGroup>().alpha = faal ? 1 : 0;
        // mored_ carries the same name that navigation_ha and the lookups use.
        o.AddComponent<mored_>().nam_e_mored = nam;
        o.SetActive(faal);
        // Every screen, nested or not, is listed, kaghaz under bazi included; mored_list must
        // already be set.
        mored_list.mored_ha.Add(o);
        return o;
    }

    static GameObject shey(string nam, GameObject parent, float x = 0, float y = 0)
    {
        GameObject o = new GameObject(nam);
        // worldPositionStays false keeps coordinates local before localPosition is set outright; a
        // null parent leaves a root object.
        if (parent != null) o.transform.SetParent(parent.transform, false);
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// A named child with a Button whose onClick stays empty unless wired in besaz.
    /// </summary>
    static Button dokme(string nam, GameObject parent) => shey(nam, parent).AddComponent<Button>();

    static Text matn(string nam, GameObject parent, string text = "")
    {
        Text t = shey(nam, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static GameObject ba_saye(GameObject o)
    {
        // Adds both effects and returns the same object, so calls can be nested.
        o.AddComponent<Shadow>();
        o.AddComponent<Outline>();
        return o;
    }
}
