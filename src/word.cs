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
        // word.
        list_kalame = list_kalamee.text.Split('\n').ToList();
    }

    // Start is called before the first frame update
    void Start()
    {
        

    }
    /// <summary>
    /// Substring match: true if any dictionary line contains kalame. An empty string always returns
    /// true.
    /// </summary>
    public bool check(string kalame)
    {
        return list_kalame.Any(x => x.Contains(kalame));
    }
    
}
