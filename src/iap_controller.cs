/*
 * Routes in-app purchases through one of two store plugins chosen by myket: false uses BazaarIAB
 * and true uses MyketIAB. Start initialises the chosen plugin and queries the skus inventory.
 * do_purchase and consume_purchase pass a SKU to the same plugin.
 */
using UnityEngine;

public class iap_controller : MonoBehaviour
{

    public bool myket;
    public string[] skus = new string[] { "coin1", "coin2", "coin3", "coin4", "coin5."};
    public GameObject loading;
    public static iap_controller instance;

    // Start is called before the first frame update
    void Start()
    {
        if (!myket)
        {
            BazaarPlugin.BazaarIAB.init("BAZAAR_PUBLIC_KEY_PLACEHOLDER");
           BazaarPlugin.BazaarIAB.queryInventory(skus);
        }
        else
        {
            MyketPlugin.MyketIAB.init("MYKET_PUBLIC_KEY_PLACEHOLDER");
            MyketPlugin.MyketIAB.queryInventory(skus);
        }
    }

    public void do_purchase(string sku)
    {
        // The loading object is shown before the purchase call, and this class never hides it.
        loading.SetActive(true);
        if (!myket)
        {
            BazaarPlugin.BazaarIAB.purchaseProduct(sku);
        }
        else
        {
            MyketPlugin.MyketIAB.purchaseProduct(sku);
        }
    }
    public void consume_purchase(string sku)
    {
        if (!myket)
        {
            BazaarPlugin.BazaarIAB.consumeProduct(sku);
        }
        else
        {
            MyketPlugin.MyketIAB.consumeProduct(sku);
        }
    }

    public void Awake()
    {
        // Awake fills the static instance, so scripts using it from their own Start find it set.
        instance = GetComponent<iap_controller>();       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
