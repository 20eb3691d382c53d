using UnityEngine.UI;
using UnityEngine;

public class do_purchase : MonoBehaviour
{
    public string productid = "";
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Button hook that passes the product id set in the Inspector to the shared purchase
    /// controller.
    /// </summary>
    public void OnClick()
    {
        iap_controller.instance.do_purchase(productid);
    }

}
