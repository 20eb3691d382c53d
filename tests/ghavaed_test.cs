/*
 * Checks the rules under the game's jobs: coin changes, level unlocking, the clue, hint choice,
 * rewards, back navigation, messages and ad timing. Each test starts from bazi_test's fresh scene,
 * with cleared preferences and 200 coins by default. It drives the game with dastoor commands or
 * direct calls and reads the result from vaziat, the saved preferences and the console text
 * gathered in chap. Player.run advances game time, so the ad tests wait 40 seconds between calls.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class ghavaed_test : bazi_test
{
    /// <summary>
    /// Counts occurrences of matn in everything printed since the test began or chap was last
    /// cleared. Splitting yields one more piece than there are matches, so text holding matn twice
    /// gives three pieces and a count of 2.
    /// </summary>
    int chand_bar(string matn) => chap.ToString().Split(matn).Length - 1;

    [Fact]
    public void a_deduction_is_clamped_at_zero_and_a_cost_is_paid_only_in_full()
    {
        emtiaz emtiaz = game_controller.GetComponent<emtiaz>();
        ObscuredPrefs.SetInt("emtiaz", 30);
        // From 30, a change of −50 returns false but leaves 0 coins, not −20, and a change of 0
        // also returns false; only the +10 here returns true.
        Assert.False(emtiaz.afzayesh_ya_kaheshe_emtiaz(-50));
        Assert.Equal(0, sekke);
        Assert.False(emtiaz.afzayesh_ya_kaheshe_emtiaz(0));
        Assert.True(emtiaz.afzayesh_ya_kaheshe_emtiaz(10));
        Assert.Equal(10, sekke);
        // This is exactly the letter hint's price of 75, so the hint is bought down to 0 and the
        // shop stays closed, whereas 40 coins in kar_ha_test open it.
        ObscuredPrefs.SetInt("emtiaz", 75);
        marhale_baz_kon(1);
        dastoor("click hint_letter");
        Assert.Equal(0, sekke);
        Assert.True(kaghaz.hint_letter_);
        Assert.False(dide("forooshgah"));
    }

    [Fact]
    public void a_win_stars_its_level_and_opens_the_next_the_ninth_opens_the_next_set_and_a_replay_changes_nothing()
    {
        marahel marahel = ajza<marahel>("marahel");
        // Keys are set+index+vaziate_dokme, both counted from zero, so level 3 is 0+2. A win turns
        // its level's 1 into 2 and writes 1 for the next, which level select shows as star and
        // open.
        ObscuredPrefs.SetInt("0+2+vaziate_dokme", 1);
        marahel.piroozi("3");
        Assert.Equal(2, ObscuredPrefs.GetInt("0+2+vaziate_dokme"));
        Assert.Equal(1, ObscuredPrefs.GetInt("0+3+vaziate_dokme"));
        marahel.piroozi("1");
        marahel.piroozi("1");
        Assert.Equal(2, ObscuredPrefs.GetInt("0+0+vaziate_dokme"));
        Assert.Equal(1, ObscuredPrefs.GetInt("0+1+vaziate_dokme"));
        // Level 1 is already starred, so this replay leaves the cleared level 2 at 0 instead of
        // reopening it.
        ObscuredPrefs.SetInt("0+1+vaziate_dokme", 0);
        marahel.piroozi("1");
        Assert.Equal(0, ObscuredPrefs.GetInt("0+1+vaziate_dokme"));
        // Level 9 is the last of set 0, so its win opens 1+0, level 10, and sets majmooe_ye_faal
        // to 1.
        ObscuredPrefs.SetInt("0+8+vaziate_dokme", 1);
        marahel.piroozi("9");
        Assert.Equal(1, ObscuredPrefs.GetInt("1+0+vaziate_dokme"));
        Assert.Equal(1, ObscuredPrefs.GetInt("majmooe_ye_faal"));
        dastoor("click shoroo");
        Assert.Contains("10:open 11:locked", vaziat);
    }

    [Fact]
    public void the_next_level_after_a_sets_end_returns_to_level_select_on_the_next_set()
    {
        marhale_baz_kon(9);
        hal_kon();
        // After the ninth level the next-level button goes to level select, not to level 10; coins
        // are 200 plus a reward of 20.
        dastoor("click marhale_y_e_jadid");
        Assert.True(dide("marahel"));
        Assert.False(dide("bazi"));
        Assert.Contains("10:open", vaziat);
        Assert.Equal(220, sekke);
    }

    [Fact]
    public void the_next_level_code_follows_the_current_one_and_ends_at_the_last_level()
    {
        levels levels = ajza<levels>("levels");
        // Codes are numbers held as text: "5" gives "6", while "18" gives an empty code.
        levels.last_level_code = "5";
        levels.level_baadi();
        Assert.Equal("6", levels.last_level_code);
        levels.last_level_code = "18";
        levels.level_baadi();
        Assert.Equal("", levels.last_level_code);
    }

    [Fact]
    public void the_clue_hides_every_unsolved_answer_by_its_letters_and_shows_it_once_solved()
    {
        marhale_baz_kon(1);
        // The expected clue is the proverb written back to front, with each letter of an unsolved
        // answer shown as one tatweel: three for each occurrence of دست and five for بسیار.
        Assert.Equal(" تسا ـــــ ـــ یالاب ـــ", kaghaz.rahnoma.text);
        // These two swaps make row 0 spell دست, which reveals both of its occurrences while بسیار
        // stays hidden.
        dastoor("drag 4 0");
        dastoor("drag 3 1");
        Assert.Equal(" تسا ـــــ تسد یالاب تسد", kaghaz.rahnoma.text);
    }

    [Fact]
    public void the_arabic_ye_of_a_level_is_written_as_the_persian_one()
    {
        marhale_baz_kon(12);
        // Level 12's answers are expected with the Persian ye, and no Arabic ye may remain in the
        // clue or on any tile.
        Assert.Equal(new[] { "ماهی", "تازه" }, kaghaz.level.kalamat);
        Assert.DoesNotContain("ي", kaghaz.rahnoma.text + string.Concat(kaghaz.blok_ha.Select(b => b.harf_e_blok)));
        hal_kon();
        Assert.True(dide("barande"));
    }

    [Fact]
    public void a_row_that_spells_another_rows_answer_is_pinned_and_the_hints_follow_it()
    {
        marhale_baz_kon(4);
        string[] kalamat = kaghaz.level.kalamat.ToArray();
        // Fills the first four tiles of row 0 with the second answer. Each needed letter is taken
        // only from a tile after position p, so letters already placed stay put.
        for (int p = 0; p < 4; p++)
        {
            string niaz = kalamat[1][p].ToString();
            if (kaghaz.blok_ha[p].harf_e_blok == niaz) continue;
            kaghaz.blok_ dige = kaghaz.blok_ha.First(b => b.shomareye_blok > p && b.harf_e_blok == niaz);
            dastoor("drag " + dige.shomareye_blok + " " + p);
        }
        dastoor("wait 1");
        Assert.All(kaghaz.radif_ha[0].blok_ha, b => Assert.True(b.mikh && b.kamel_shode));
        // A row spelling another answer is pinned as that answer, so the hint list leads with it
        // and the word hint turns to the first answer.
        Assert.Equal(new[] { kalamat[1], kalamat[0] }, kaghaz.level.kalamate_pishnahadie_hint_letter.Take(2));
        Assert.Equal(kalamat[0], kaghaz.word_hint());
    }

    [Fact]
    public void the_letter_hint_pairs_the_first_wrong_tile_with_a_misplaced_tile_holding_its_letter()
    {
        marhale_baz_kon(8);
        // namaloom_ should be the first tile whose letter is not its target from hadaf_ha. dorost_
        // should be a tile holding that letter while itself out of place, so the suggested swap
        // never moves a tile that is already right.
        kaghaz.letter_hint();
        string[] hadaf = hadaf_ha().ToArray();
        kaghaz.blok_ namaloom = kaghaz.blok_ha[kaghaz.namaloom_], dorost = kaghaz.blok_ha[kaghaz.dorost_];
        Assert.Equal(kaghaz.blok_ha.First(b => b.harf_e_blok != harf(hadaf.ToList(), b)), namaloom);
        Assert.Equal(harf(hadaf.ToList(), namaloom), dorost.harf_e_blok);
        Assert.NotEqual(harf(hadaf.ToList(), dorost), dorost.harf_e_blok);
    }

    [Fact]
    public void the_word_hint_shows_the_first_answer_that_no_row_spells()
    {
        marhale_baz_kon(1);
        // Row 0's answer comes first while no row spells it; once the two swaps solve it, the hint
        // moves on to بسیار.
        Assert.Equal("دست", kaghaz.word_hint());
        dastoor("drag 4 0");
        dastoor("drag 3 1");
        Assert.Equal("بسیار", kaghaz.word_hint());
    }

    [Fact]
    public void a_levels_reward_is_given_once()
    {
        marhale_baz_kon(1);
        hal_kon();
        // The first win of level 1 pays 20. The replay shows a reward of 0 and no (reward) mark,
        // and coins stay at 220.
        dastoor("click close_barande");
        Assert.Equal(220, sekke);
        dastoor("click dokme_1");
        hal_kon();
        Assert.DoesNotContain("(reward)", vaziat);
        Assert.Equal("0", ajza<barande>("barande").jayeze.text);
        dastoor("click close_barande");
        Assert.Equal(220, sekke);
    }

    [Fact]
    public void the_back_key_leaves_each_screen_as_back_says()
    {
        marhale_baz_kon(1);
        // From a level, back goes to level select. On the meaning screen it closes only that
        // screen and leaves the winner panel. After a second's wait it takes the winner panel to
        // level select. From the shop opened in a level it returns to the level.
        dastoor("back");
        Assert.True(dide("marahel"));
        dastoor("click dokme_1");
        hal_kon();
        dastoor("click mani_b");
        dastoor("back");
        Assert.False(dide("mani"));
        Assert.True(dide("barande"));
        dastoor("wait 1");
        dastoor("back");
        Assert.False(dide("barande"));
        Assert.True(dide("marahel"));
        dastoor("click dokme_2");
        dastoor("click sekke");
        dastoor("back");
        Assert.True(dide("bazi"));
        Assert.False(dide("forooshgah"));
        // With 10 coins the word hint opens the shop under a message. Back first hides the
        // message, to alpha 0, and leaves the shop open.
        ObscuredPrefs.SetInt("emtiaz", 10);
        dastoor("click hint_word");
        Assert.Contains("message: سکه کافی نداری", vaziat);
        dastoor("back");
        Assert.Equal(0, ajza<CanvasGroup>("payam").alpha);
        Assert.True(dide("forooshgah"));
    }

    [Fact]
    public void the_back_button_leaves_a_level_and_level_select_but_not_while_a_message_shows()
    {
        marhale_baz_kon(1);
        dastoor("click back");
        Assert.True(dide("marahel"));
        // While the reward message shows, the back button leaves level select in place. Once the
        // message is dismissed, the same button goes on to the menu.
        game_controller.GetComponent<tapsell_ads>().get_reward();
        Player.run(1);
        dastoor("click back");
        Assert.True(dide("marahel"));
        dastoor("click dokme_payam");
        dastoor("click back");
        Assert.True(dide("menu"));
    }

    [Fact]
    public void a_message_without_a_close_button_is_dismissed_only_by_its_own_button()
    {
        game_controller.GetComponent<tapsell_ads>().get_reward();
        Player.run(1);
        // The reward message has no close_payam, so dastoor returns this error text instead of the
        // empty string that a successful command gives.
        Assert.Equal("there is no close_payam on the screen\n", Program.dastoor(game_controller, "click close_payam"));
        game_controller.GetComponent<emtiaz>().emtiaz_kam_beshavad(-500);
        Player.run(1);
        dastoor("click dokme_payam");
        Assert.Equal(0, ajza<CanvasGroup>("payam").alpha);
        Assert.Equal(200, sekke);
    }

    [Fact]
    public void interstitials_start_with_a_video_then_alternate_by_their_own_spacing()
    {
        interstial_ads interstial = game_controller.GetComponent<interstial_ads>();
        // Of levels 5 to 7 reported in a row, exactly one opens an interstitial, the video; 40
        // seconds later level 8 opens the banner.
        Player.run(40);
        interstial.level_is_completed_check_for_show_interstitial(5);
        interstial.level_is_completed_check_for_show_interstitial(6);
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-video"));
        interstial.level_is_completed_check_for_show_interstitial(7);
        Player.run(40);
        interstial.level_is_completed_check_for_show_interstitial(8);
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-banner"));
        // Another 40 seconds and two more levels open neither kind again, so both counts are
        // expected to stay at one.
        Player.run(40);
        interstial.level_is_completed_check_for_show_interstitial(9);
        interstial.level_is_completed_check_for_show_interstitial(10);
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-video"));
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-banner"));
    }

    [Fact]
    public void with_only_banners_loaded_banners_keep_their_spacing_and_with_ads_removed_none_shows()
    {
        interstial_ads interstial = game_controller.GetComponent<interstial_ads>();
        // With no video loaded, the interstitial that comes due is a banner. Clearing ads_active
        // then stops banners too, and no video opens at any point.
        tapsell_ads.there_is_ani_video_ = false;
        Player.run(40);
        interstial.level_is_completed_check_for_show_interstitial(6);
        interstial.level_is_completed_check_for_show_interstitial(7);
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-banner"));
        ObscuredPrefs.SetBool("ads_active", false);
        Player.run(40);
        interstial.level_is_completed_check_for_show_interstitial(8);
        interstial.level_is_completed_check_for_show_interstitial(9);
        Assert.Equal(1, chand_bar("onOpenAd zone-interstitial-banner"));
        Assert.Equal(0, chand_bar("onOpenAd zone-interstitial-video"));
    }

    [Fact]
    public void a_failed_initialize_is_tried_again_after_its_delay()
    {
        chap.GetStringBuilder().Clear();
        // The empty key is set before Player.load, so the first initialize fails and the rewarded
        // button stays hidden. With the key restored, exactly one retry within 40 seconds
        // succeeds. Clearing chap first keeps the constructor's own start out of the counts.
        shoroo(g => g.GetComponent<tapsell_ads>().TAPSELLPLUS_KEY = "");
        Assert.Contains("rewarded video button: hidden", vaziat);
        game_controller.GetComponent<tapsell_ads>().TAPSELLPLUS_KEY = "tapsell-key";
        Player.run(40);
        Assert.Equal(1, chand_bar("initialize failed"));
        Assert.Equal(1, chand_bar("initialize succeeded"));
        Assert.Contains("rewarded video button: shown", vaziat);
    }

    [Fact]
    public void without_tapsell_adivery_gives_the_rewarded_video_and_the_banner()
    {
        chap.GetStringBuilder().Clear();
        // With tapsell_ads_ off, no TapsellPlus line is printed, yet the banner and the rewarded
        // video still come, and the video pays the same 30 coins.
        shoroo(g => g.GetComponent<tapsell_ads>().tapsell_ads_ = false);
        Assert.DoesNotContain("TapsellPlus", chap.ToString());
        Assert.Contains("Adivery: banner adivery-banner shown", chap.ToString());
        Assert.Contains("rewarded video button: shown", vaziat);
        dastoor("click video");
        Assert.Contains("message: آفرین!", vaziat);
        dastoor("click dokme_payam");
        Assert.Equal(230, sekke);
    }
}
