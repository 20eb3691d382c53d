/*
 * Wires five shop buttons to in-app purchases: each click asks the shared iap_controller instance
 * to buy a product, item_1 through item_5 mapping to coin1 through coin5 in order. Listeners are
 * added in Awake, so all five button fields must be assigned in the Inspector before the object
 * wakes, or Awake fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour
{
    public Button item_1;
    public Button item_2;
    public Button item_3;
    public Button item_4;
    public Button item_5;

    public GameObject  bobardo;

    void Awake()
    {
        item_1.onClick.AddListener(() =>
        {
            iap_controller.instance.do_purchase("coin1");
        });

        item_2.onClick.AddListener(() =>
        {
            iap_controller.instance.do_purchase("coin2");
        });


        item_3.onClick.AddListener(() =>
        {
            iap_controller.instance.do_purchase("coin3");
        });


        item_4.onClick.AddListener(() =>
        {
            iap_controller.instance.do_purchase("coin4");
        });


        item_5.onClick.AddListener(() =>
        {
            iap_controller.instance.do_purchase("coin5");
        });

    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
