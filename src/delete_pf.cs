using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class delete_pf : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Wipes every ObscuredPrefs key, including the coin balance, when this object starts.
        ObscuredPrefs.DeleteAll();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
