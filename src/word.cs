using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class word : MonoBehaviour
{

    public string word_to_check;
    List<string> list_kalame = new List<string>();

    private void Awake()
    {
        TextAsset list_kalamee = Resources.Load("dictionary", typeof(TextAsset)) as TextAsset;
        // Splits on '\n' only, so a file with CRLF line endings keeps a trailing '\r' on each
        // word; empty lines are dropped.
        list_kalame = list_kalamee.text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
    }

    // Start is called before the first frame update
    void Start()
    {
        

    }
    /// <summary>
    /// Whole-word match: true if any dictionary line, less a trailing '\r', is kalame.
    /// </summary>
    public bool check(string kalame)
    {
        return list_kalame.Any(x => x.TrimEnd('\r') == kalame);
    }
    
}
