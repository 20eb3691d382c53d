using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the scene of example/ anew, with saved preferences cleared, and plays it through
/// the start's commands. What the stand-ins and the game print is kept in chap.
/// </summary>
public abstract class bazi_test
{
    protected GameObject game_controller;
    protected readonly StringWriter chap = new StringWriter();

    protected bazi_test()
    {
        Console.SetOut(chap);
        PlayerPrefs.DeleteAll();
        tapsell_ads.initialized_sdk = false;
        tapsell_ads.there_is_rewarded_video_ = tapsell_ads.there_is_ani_video_ = tapsell_ads.there_is_ani_banner_ = tapsell_ads.there_is_standard_banner_ = false;
        shoroo(null);
    }

    /// <summary>
    /// Builds and loads the scene again, after taghir changes it as the inspector would.
    /// </summary>
    protected void shoroo(Action<GameObject> taghir)
    {
        Player.reset();
        game_controller = sahne.besaz();
        taghir?.Invoke(game_controller);
        Player.load();
        Player.run(1);
    }

    protected T ajza<T>(string nam) => game_controller.GetComponent<mored>().daryafte_mored(nam).GetComponent<T>();

    protected kaghaz kaghaz => ajza<kaghaz>("kaghaz");

    protected string vaziat => Program.vaziat(game_controller);

    protected int sekke => ObscuredPrefs.GetInt("emtiaz", 200);

    /// <summary>
    /// One command of the start, then one second of game time; fails when the game refuses it.
    /// </summary>
    protected void dastoor(string line)
    {
        Assert.Equal("", Program.dastoor(game_controller, line));
        Player.run(1);
    }

    protected bool dide(string nam) => vaziat.Split('\n')[0].Split(": ")[1].Split(", ").Contains(nam);

    /// <summary>
    /// Opens level n from level select, after saving it as open.
    /// </summary>
    protected void marhale_baz_kon(int n)
    {
        ObscuredPrefs.SetInt((n - 1) / 9 + "+" + (n - 1) % 9 + "+vaziate_dokme", 1);
        dastoor("click shoroo");
        if (n > 9) dastoor("click baad");
        dastoor("click dokme_" + ((n - 1) % 9 + 1));
    }

    /// <summary>
    /// Drags tiles as a player would until every row spells an answer, then waits for the winner panel.
    /// </summary>
    protected void hal_kon()
    {
        for (int i = 0; i < 40 && !kaghaz.aya_barande_shodi(); i++)
        {
            List<string> hadaf = hadaf_ha();
            kaghaz.blok_ blok = kaghaz.blok_ha.First(b => !b.mikh && b.harf_e_blok != harf(hadaf, b));
            kaghaz.blok_ dige = kaghaz.blok_ha.Where(b => !b.mikh && b != blok && b.harf_e_blok == harf(hadaf, blok)).OrderBy(b => b.harf_e_blok == harf(hadaf, b)).First();
            dastoor("drag " + dige.shomareye_blok + " " + blok.shomareye_blok);
            // The hint buttons wait while solved rows are marked one tile after another.
            for (int w = 0; w < 20 && !kaghaz.hint_letter.GetComponent<CanvasGroup>().interactable; w++) Player.run(0.2f);
        }
        dastoor("wait 3");
    }

    // The answer that each row should spell: a pinned row keeps its word, the others share the rest.
    protected List<string> hadaf_ha()
    {
        List<string> baghi = kaghaz.level.kalamat.ToList();
        List<string> hadaf = new List<string>();
        for (int r = 0; r < kaghaz.level.kalamat.Count; r++)
        {
            string radif = kaghaz.daryafte_kalameye_radif(r);
            hadaf.Add(kaghaz.blok_ha.Where(b => b.radife_blok == r).All(b => b.mikh) ? radif : null);
            baghi.Remove(hadaf[r]);
        }
        for (int r = 0; r < hadaf.Count; r++)
        {
            if (hadaf[r] != null) continue;
            hadaf[r] = baghi.First(k => k.Length == kaghaz.level.kalamat[r].Length);
            baghi.Remove(hadaf[r]);
        }
        return hadaf;
    }

    protected static string harf(List<string> hadaf, kaghaz.blok_ b) => hadaf[b.radife_blok][b.shomare_y_e_blok_dar_radif].ToString();
}
