using UnityEngine;

/// <summary>
/// Empty component; other scripts find controllers on the object passed in game_controller.
/// </summary>
public class game_controller : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
