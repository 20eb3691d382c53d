/*
 * Plays each feature of the game once from a fresh scene: menu, level select, tile swaps, winning,
 * hints, coins, shop, messages, back key, sound, ads, rating, the dictionary, scrambling and
 * wiping saved data. Commands go through dastoor, each followed by a second of game time. Results
 * are read from the screens listed by dide, the vaziat text, the saved coins and the console
 * output in chap, where sounds, ads and store calls are printed.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job of the game, played as a player plays it.
/// </summary>
public class kar_ha_test : bazi_test
{
    [Fact]
    public void start_shows_the_menu_and_its_button_fades_to_level_select_with_sound()
    {
        Assert.True(dide("menu"));
        dastoor("click shoroo");
        Assert.True(dide("marahel"));
        Assert.False(dide("menu"));
        Assert.Equal(1, ajza<CanvasGroup>("marahel").alpha);
        Assert.Contains("sound: dokme", chap.ToString());
    }

    [Fact]
    public void level_select_pages_sets_ignores_a_locked_level_and_loads_an_open_one()
    {
        dastoor("click shoroo");
        // Clicking the locked level 2 keeps level select, and the next page shows level 10 locked.
        // Level 1 then loads with rows of 3 and 5 tiles, one row for each answer.
        Assert.Contains("1:open 2:locked", vaziat);
        dastoor("click dokme_2");
        Assert.True(dide("marahel"));
        dastoor("click baad");
        Assert.Contains("10:locked", vaziat);
        dastoor("click ghabl");
        dastoor("click dokme_1");
        Assert.True(dide("bazi"));
        Assert.Equal("1", kaghaz.level.level_code);
        Assert.Equal(new[] { 3, 5 }, kaghaz.radif_ha.Select(r => r.blok_ha.Count));
    }

    [Fact]
    public void a_drag_swaps_two_letters_and_a_row_that_spells_an_answer_is_pinned_with_sound()
    {
        marhale_baz_kon(1);
        string a = kaghaz.blok_ha[4].harf_e_blok, b = kaghaz.blok_ha[0].harf_e_blok;
        // The drag swaps the letters of tiles 4 and 0; row 0 is still unsolved, so three tatweels
        // remain in the clue.
        dastoor("drag 4 0");
        Assert.Equal(a, kaghaz.blok_ha[0].harf_e_blok);
        Assert.Equal(b, kaghaz.blok_ha[4].harf_e_blok);
        Assert.Contains("ـــ ", kaghaz.rahnoma.text);
        dastoor("drag 3 1");
        Assert.Equal("دست", kaghaz.daryafte_kalameye_radif(0));
        // Each tile of the solved row shows its mikh child, and the clue now shows the word back
        // to front while بسیار stays hidden.
        Assert.All(kaghaz.radif_ha[0].blok_ha, t => Assert.True(t.blok.transform.Find("mikh").gameObject.activeSelf));
        Assert.Contains("sound: kamel shod", chap.ToString());
        Assert.Contains("تسد", kaghaz.rahnoma.text);
        Assert.Contains("ـــــ", kaghaz.rahnoma.text);
        // The same level screen enabled a second time keeps one hint entry per word.
        dastoor("back");
        game_controller.GetComponent<navigation>().anjam_e_navigation_("az entekhabe marahel be marhale part 1");
        Player.run(1);
        Assert.Equal(new[] { "دست", "بسیار" }, kaghaz.level.kalamate_pishnahadie_hint_letter);
    }

    [Fact]
    public void winning_shows_the_proverb_its_meaning_and_reward_then_stars_the_level_and_opens_the_next()
    {
        marhale_baz_kon(1);
        hal_kon();
        Assert.True(dide("barande"));
        barande barande = ajza<barande>("barande");
        // The panel shows the proverb, the start of its meaning and a reward of 20. Closing it
        // stars level 1, opens level 2 and leaves level 3 locked.
        Assert.Equal("دست بالای دست بسیار است", barande.zarbolmasal.text);
        Assert.StartsWith("هر کس هر قدر", barande.mani.text);
        Assert.Equal("20", barande.jayeze.text);
        dastoor("click close_barande");
        Assert.Contains("1:star 2:open 3:locked", vaziat);
    }

    [Fact]
    public void the_winner_panel_goes_to_the_next_level_with_the_reward()
    {
        marhale_baz_kon(1);
        hal_kon();
        // The next-level button loads level 2 directly and pays the 20 coins, so 200 becomes 220.
        dastoor("click marhale_y_e_jadid");
        Assert.Equal("2", kaghaz.level.level_code);
        Assert.True(dide("bazi"));
        Assert.False(dide("barande"));
        Assert.Equal(220, sekke);
    }

    [Fact]
    public void the_winner_panel_opens_the_meaning_screen_and_closes_to_level_select_with_the_reward()
    {
        marhale_baz_kon(1);
        hal_kon();
        // The meaning screen closes back onto the winner panel; closing that panel goes to level
        // select and still pays up to 220.
        dastoor("click mani_b");
        Assert.True(dide("mani"));
        dastoor("click close_mani");
        Assert.False(dide("mani"));
        dastoor("click close_barande");
        Assert.True(dide("marahel"));
        Assert.False(dide("bazi"));
        Assert.Equal(220, sekke);
    }

    [Fact]
    public void the_letter_hint_costs_75_marks_a_pair_and_pins_the_letter_dropped_in_place()
    {
        marhale_baz_kon(1);
        dastoor("click hint_letter");
        // The letter hint costs 75, taking 200 to 125. In vaziat the tile to fix is marked red and
        // the tile holding its letter green.
        Assert.Equal(125, sekke);
        int namaloom = kaghaz.namaloom_, dorost = kaghaz.dorost_;
        Assert.Contains("[" + namaloom + " " + kaghaz.blok_ha[namaloom].harf_e_blok + "(red)]", vaziat);
        Assert.Contains("[" + dorost + " " + kaghaz.blok_ha[dorost].harf_e_blok + "(green)]", vaziat);
        // Dropping the green tile on the red one puts the target letter from hadaf_ha in place and
        // pins it. It also ends the hint and removes every colour mark.
        string niaz = harf(hadaf_ha(), kaghaz.blok_ha[namaloom]);
        dastoor("drag " + dorost + " " + namaloom);
        Assert.Equal(niaz, kaghaz.blok_ha[namaloom].harf_e_blok);
        Assert.True(kaghaz.blok_ha[namaloom].mikh);
        Assert.False(kaghaz.hint_letter_);
        Assert.DoesNotContain("(", vaziat);
    }

    [Fact]
    public void the_word_hint_costs_150_and_flashes_the_tiles_of_the_first_unsolved_word()
    {
        marhale_baz_kon(1);
        dastoor("click hint_word");
        // The word hint costs 150, taking 200 to 50, and marks the letters of دست, the first
        // answer no row spells. Letters are compared sorted because tile order differs from word
        // order.
        Assert.Equal(50, sekke);
        Assert.Contains("(green)", vaziat);
        Assert.Contains("(grey)", vaziat);
        Assert.Equal("دست".OrderBy(h => h), kaghaz.blok_ha.Where(b => b.hint_word).Select(b => b.harf_e_blok[0]).OrderBy(h => h));
        // Over eight seconds the flash sound plays six times; afterwards every tile's dragable is
        // enabled and the hint has ended.
        dastoor("wait 8");
        Assert.Equal(6, chap.ToString().Split("sound: dinge hinte word").Length - 1);
        Assert.All(kaghaz.blok_ha, b => Assert.True(b.blok.GetComponent<dragable>().enabled));
        Assert.False(kaghaz.hint_word_);
    }

    [Fact]
    public void coins_are_saved_counted_on_the_label_and_too_few_open_the_shop_with_a_message()
    {
        ObscuredPrefs.SetInt("emtiaz", 40);
        // Restarting shows the saved 40 on the label. At 40 coins, under the hint's 75, the hint
        // leaves the coins alone and opens the shop with a message.
        shoroo(null);
        Assert.Contains("coins: 40\n", vaziat);
        marhale_baz_kon(1);
        dastoor("click hint_letter");
        Assert.Equal(40, sekke);
        Assert.True(dide("forooshgah"));
        Assert.Contains("message: سکه کافی نداری", vaziat);
        // A change of 30 first shows as +30 on the label and, two seconds later, as the total of
        // 70.
        game_controller.GetComponent<emtiaz>().emtiaz_adad_meghdare_taghiir_v(30);
        Player.run(0.1f);
        Assert.Contains("coins: +30\n", vaziat);
        dastoor("wait 2");
        Assert.Contains("coins: 70\n", vaziat);
    }

    [Fact]
    public void the_shop_opens_from_the_coins_button_buys_from_bazaar_or_myket_unpaid_and_back_returns()
    {
        dastoor("click shoroo");
        dastoor("click sekke");
        Assert.True(dide("forooshgah"));
        // Purchases are printed as not paid: item_3 through the default store, then item_5 once
        // myket is set. Coins stay at 200.
        dastoor("click item_3");
        Assert.Contains("Bazaar: purchase coin3: not paid", chap.ToString());
        game_controller.GetComponent<iap_controller>().myket = true;
        dastoor("click item_5");
        Assert.Contains("Myket: purchase coin5: not paid", chap.ToString());
        Assert.Equal(200, sekke);
        dastoor("back");
        Assert.True(dide("marahel"));
        Assert.False(dide("forooshgah"));
    }

    [Fact]
    public void a_message_shows_its_text_and_its_button_runs_the_action()
    {
        // The reward message shows its text and button; clicking the button pays 30 and fades the
        // message to alpha 0.
        game_controller.GetComponent<tapsell_ads>().get_reward();
        Player.run(1);
        Assert.Contains("message: آفرین! ۳۰ سکه جایزه گرفتی [دریافت]", vaziat);
        dastoor("click dokme_payam");
        Assert.Equal(230, sekke);
        Assert.Equal(0, ajza<CanvasGroup>("payam").alpha);
    }

    [Fact]
    public void the_back_key_walks_back_to_the_menu_asks_to_exit_and_exit_quits()
    {
        // From level select, back goes to the menu. On the menu it asks to exit, and the message
        // button sets quit_called.
        dastoor("click shoroo");
        dastoor("back");
        Assert.True(dide("menu"));
        dastoor("back");
        Assert.Contains("message: از بازی خارج می شوی؟ [خروج]", vaziat);
        dastoor("click dokme_payam");
        Assert.True(Application.quit_called);
    }

    [Fact]
    public void the_sound_button_is_saved_and_silences_every_sound()
    {
        // The setting is stored under issoundon and the button's sprite becomes bi_seda; chap is
        // then cleared so that only later sounds are checked.
        dastoor("click seda");
        Assert.False(PlayerPrefsX.GetBool("issoundon", true));
        Assert.Equal("bi_seda", GameObject.Find("seda").GetComponent<Image>().sprite.name);
        chap.GetStringBuilder().Clear();
        dastoor("click shoroo");
        dastoor("click dokme_1");
        Assert.DoesNotContain("sound:", chap.ToString());
        // Turning sound back on makes the next back press play the button sound.
        dastoor("click seda");
        dastoor("back");
        Assert.Contains("sound: dokme", chap.ToString());
    }

    [Fact]
    public void a_loaded_rewarded_video_shows_its_button_and_watching_it_brings_the_reward_message()
    {
        // A video loaded at start shows the button, and watching it brings the reward message
        // worth 30.
        Assert.Contains("rewarded video button: shown", vaziat);
        dastoor("click video");
        Assert.Contains("message: آفرین!", vaziat);
        dastoor("click dokme_payam");
        Assert.Equal(230, sekke);
    }

    [Fact]
    public void banners_show_unless_ads_were_removed_and_adad_creates_its_banner()
    {
        // Both banners print at start. With ads_active false, a restart hides the banner instead
        // of displaying it.
        Assert.Contains("TapsellPlus: banner displayed", chap.ToString());
        Assert.Contains("createBannerAds(com.unity3d.player.UnityPlayer.currentActivity, center, bottom, ir.adad.client.AdListener)", chap.ToString());
        ObscuredPrefs.SetBool("ads_active", false);
        chap.GetStringBuilder().Clear();
        shoroo(null);
        Assert.Contains("TapsellPlus: banner hidden", chap.ToString());
        Assert.DoesNotContain("banner displayed", chap.ToString());
    }

    [Fact]
    public void an_interstitial_shows_after_two_levels_from_level_6_on_with_time_between()
    {
        // After a 40-second wait, levels 6 and 7 are won in turn; only the second win shows an
        // interstitial, and it is a video.
        marhale_baz_kon(6);
        dastoor("wait 40");
        hal_kon();
        dastoor("click marhale_y_e_jadid");
        Assert.DoesNotContain("show interstitial", chap.ToString());
        hal_kon();
        Assert.Contains("TapsellPlus: show interstitial", chap.ToString());
        Assert.Contains("onOpenAd zone-interstitial-video", chap.ToString());
    }

    [Fact]
    public void the_rate_button_opens_the_store_page_on_the_java_side()
    {
        // Clicking the button prints the Java call that opens the store page, while calling RateUs
        // directly prints the URL it opens.
        dastoor("click nazar");
        Assert.Contains("java: com.csi.bazarintent.BazarIntent.openInBazar(com.unity3d.player.UnityPlayer.currentActivity, com.masal.dar.hajar)", chap.ToString());
        GameObject.Find("nazar").GetComponent<bazarnazar>().RateUs();
        Assert.Contains("OpenURL myket://comment?id=com.masal.dar.hajar", chap.ToString());
    }

    [Fact]
    public void the_dictionary_check_finds_a_word_and_not_a_stranger()
    {
        word word = game_controller.GetComponent<word>();
        // Only a whole word matches: a prefix of a word, a single letter, the empty string and a
        // Latin word all return false.
        Assert.True(word.check("دریا"));
        Assert.False(word.check("zzz"));
        Assert.False(word.check("دری"));
        Assert.False(word.check("د"));
        Assert.False(word.check(""));
    }

    [Fact]
    public void the_level_scramble_keeps_the_letters_of_all_answers()
    {
        // After darham_saz_(30), the scrambled letters, sorted, must equal the letters of all
        // answers, sorted, so no letter is lost or added.
        level_ level = ((GameObject)Resources.Load("15", typeof(GameObject))).GetComponent<level_>();
        level.darham_saz_(30);
        string hame = string.Concat(level.marhale.kalamat);
        Assert.Equal(hame.OrderBy(h => h), level.marhale.hameye_kalamat_darham.OrderBy(h => h));
    }

    [Fact]
    public void wiping_saved_data_removes_the_coins_and_keeps_the_plain_preferences()
    {
        ObscuredPrefs.SetInt("emtiaz", 500);
        PlayerPrefsX.SetBool("issoundon", false);
        // delete_pf acts within its first 0.1 seconds: the saved coins fall back to the default
        // 200, while the plain issoundon preference survives.
        new GameObject("delete_pf").AddComponent<delete_pf>();
        Player.run(0.1f);
        Assert.Equal(200, sekke);
        Assert.False(PlayerPrefsX.GetBool("issoundon", true));
    }
}
