// Stand-in for Anti-Cheat Toolkit's saved preferences (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs):
// plain values kept in the PlayerPrefs store apart from PlayerPrefs' own keys. No obscuring: saved data
// needs no encoding here.
using System.Linq;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        const string own = "ObscuredPrefs/";

        public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.GetInt(own + key, defaultValue);

        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(own + key, value);

        public static string GetString(string key, string defaultValue = "") => PlayerPrefs.store.TryGetValue(own + key, out object v) && v is string s ? s : defaultValue;

        public static bool GetBool(string key, bool defaultValue = false) => GetInt(key, defaultValue ? 1 : 0) == 1;

        public static void SetBool(string key, bool value) => SetInt(key, value ? 1 : 0);

        /// <summary>
        /// Removes only its own keys.
        /// </summary>
        public static void DeleteAll()
        {
            foreach (string key in PlayerPrefs.store.Keys.Where(k => k.StartsWith(own)).ToList()) PlayerPrefs.store.Remove(key);
        }
    }
}
