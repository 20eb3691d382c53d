using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty behaviour that only exposes a string field in the Inspector.
/// </summary>
public class debug : MonoBehaviour
{
    public string salam;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
