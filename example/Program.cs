/*
 * Runs the game as a text session: Main builds the scene with sahne.besaz, starts it, and then
 * turns each non-blank input line into one action followed by a fixed run of the game. dastoor
 * maps a command onto an object lookup and a synthetic input event, and returns an error text or
 * an empty string. vaziat then reads the live UI objects back into a plain report. Both depend on
 * the object and child names that sahne.besaz creates, such as "Text", "ghofl", "star", "mikh" and
 * "rang", so renaming one there changes what is found here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene, loads it and plays it from commands on standard input, one a line:
/// click NAME, drag A B, back, wait S. After each, one second of game time passes and the state is
/// printed. At the end the saved preferences are written.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        GameObject game_controller = sahne.besaz();
        // Player.load runs only after besaz, which has built the objects it starts, and the first
        // report is taken only after the first run.
        Player.load();
        Player.run(1);
        Console.WriteLine(vaziat(game_controller));
        string line;
        // The quit flag is checked before reading, so once a step sets it no further line is read;
        // running out of input also ends the session, and the preferences are saved either way.
        while (!Application.quit_called && (line = Console.ReadLine()) != null)
        {
            // Blank lines print nothing and do not advance the game.
            if (line.Trim() == "") continue;
            Console.WriteLine("> " + line.Trim());
            Console.Write(dastoor(game_controller, line));
            Player.run(1);
            Console.WriteLine(vaziat(game_controller));
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Carries out one command; returns what went wrong, or nothing.
    /// </summary>
    public static string dastoor(GameObject game_controller, string line)
    {
        // Splits at the first space only, so "drag 3 5" gives "drag" and "3 5", and a NAME after
        // click may itself contain spaces.
        string[] part = line.Trim().Split(' ', 2);
        // A one-word command leaves rest empty, so a bare "click" looks up an empty name.
        string rest = part.Length > 1 ? part[1].Trim() : "";
        switch (part[0])
        {
            case "click":
                GameObject target = GameObject.Find(rest);
                if (target == null) return "there is no " + rest + " on the screen\n";
                // A false result means the object was found but did not take the click, which gets
                // its own message.
                return InputModule.click(target) ? "" : rest + " does not respond\n";
            case "drag":
                kaghaz kaghaz = game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>();
                string[] tiles = rest.Split(' ');
                // Both numbers must name tiles that kaghaz.daryafte_blok knows; "drag 3", "drag x
                // 5" or an unknown tile number all fall through to the usage text.
                if (tiles.Length != 2 || !int.TryParse(tiles[0], out int a) || !int.TryParse(tiles[1], out int b) || kaghaz.daryafte_blok(a) == null || kaghaz.daryafte_blok(b) == null)
                    return "drag takes two tile numbers of the board\n";
                // Tile a's object is dragged to the starting position recorded for tile b, not to
                // wherever b is now.
                return InputModule.drag(kaghaz.daryafte_blok(a).blok, kaghaz.daryafte_blok(b).mogheiat_e_avalie_y_e_blok) ? "" : "tile " + a + " does not move\n";
            case "back":
                Input.press(KeyCode.Escape);
                return "";
            case "wait":
                // Invariant culture makes "0.5" parse the same whatever the machine's locale.
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) return "wait takes seconds\n";
                Player.run(s);
                return "";
        }
        // Any other first word gets the usage text, and the loop still runs one second after it.
        return "commands: click NAME, drag A B, back, wait S\n";
    }

    /// <summary>
    /// What the visible screens show.
    /// </summary>
    public static string vaziat(GameObject game_controller)
    {
        mored mored = game_controller.GetComponent<mored>();
        List<string> lines = new List<string>();
        // A screen counts as seen only if no object from it up to the root has a CanvasGroup at
        // alpha 0 and it is active in the hierarchy; an object without a CanvasGroup compares null
        // with 0, which is false, so it never hides anything.
        bool dide(string nam)
        {
            for (Transform t = mored.daryafte_mored(nam).transform; t != null; t = t.parent)
                if (t.GetComponent<CanvasGroup>()?.alpha == 0) return false;
            return mored.daryafte_mored(nam).activeInHierarchy;
        }
        lines.Add("screens: " + string.Join(", ", mored.mored_ha.Where(m => dide(m.name)).Select(m => m.name)));
        lines.Add("coins: " + game_controller.GetComponent<emtiaz>().emtiaz_dokme.transform.Find("Text").GetComponent<Text>().text);
        if (dide("marahel"))
        {
            marahel marahel = mored.daryafte_mored("marahel").GetComponent<marahel>();
            // A button reads locked when its ghofl child is active, else star when its star child
            // is, else open, so the lock wins over the star.
            lines.Add("levels (" + marahel.shakhsiat.text + "): " + string.Join(" ", marahel.dokme_ha.Select(d =>
                d.transform.Find("Text").GetComponent<Text>().text + (d.transform.Find("ghofl").gameObject.activeSelf ? ":locked" : d.transform.Find("star").gameObject.activeSelf ? ":star" : ":open"))));
        }
        if (dide("bazi"))
        {
            kaghaz kaghaz = mored.daryafte_mored("kaghaz").GetComponent<kaghaz>();
            lines.Add("clue: " + kaghaz.rahnoma.text);
            // Rows come out in the order their first tile appears in blok_ha; radife_blok counts
            // from 0, hence the +1.
            foreach (IGrouping<int, kaghaz.blok_> radif in kaghaz.blok_ha.GroupBy(b => b.radife_blok))
            {
                lines.Add("row " + (radif.Key + 1) + ": " + string.Join(" ", radif.Select(khane)));
            }
        }
        payam_ payam = mored.daryafte_mored("payam").GetComponent<payam_>();
        // The message screen is built active and hidden by alpha alone, so its alpha is tested
        // instead of dide.
        if (payam.GetComponent<CanvasGroup>().alpha > 0)
        {
            lines.Add("message: " + payam.matn.GetComponent<Text>().text + " [" + payam.dokme.transform.Find("Text").GetComponent<Text>().text + "]");
        }
        if (dide("barande"))
        {
            barande barande = mored.daryafte_mored("barande").GetComponent<barande>();
            lines.Add("winner: " + barande.barande_shodi.text + " | " + barande.zarbolmasal.text + " | meaning: " + barande.mani.text + (barande.jayeze.gameObject.activeSelf ? " | " + barande.titre_jayeze.text + " (reward): " + barande.jayeze.text : ""));
        }
        lines.Add("rewarded video button: " + (game_controller.GetComponent<tapsell_ads>().rewarded_button.activeSelf ? "shown" : "hidden"));
        return string.Join("\n", lines) + "\n";
    }

    // A tile: its number, its letter, + when pinned, and the hint colour over it.
    static string khane(kaghaz.blok_ b)
    {
        Transform t = b.blok.transform;
        string pin = t.Find("mikh").gameObject.activeSelf ? "+" : "";
        string rang = "";
        if (t.Find("rang").GetComponent<CanvasGroup>().alpha > 0)
        {
            Color c = t.Find("rang").GetComponent<Image>().color;
            // Exact colour equality: green and red are the hint colours sahne gives kaghaz, black
            // prints as grey, and any other colour, even a near one, prints (marked).
            rang = c == Color.green ? "(green)" : c == Color.red ? "(red)" : c == Color.black ? "(grey)" : "(marked)";
        }
        return "[" + b.shomareye_blok + " " + t.Find("Text").GetComponent<Text>().text + pin + rang + "]";
    }
}
