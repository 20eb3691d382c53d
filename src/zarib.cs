using UnityEngine;

public class zarib : MonoBehaviour
{
    public float zarib_;


    // Start is called before the first frame update
    void Start()
    {
        // Needs "pas zamine" to have children named "bala rast", "bala chap" and "paiin rast".
        // Find returns null for a missing child, and the .transform access then throws.
        float l1 = (GetComponent<mored>().daryafte_mored("pas zamine").transform.Find("bala rast").transform.position - GetComponent<mored>().daryafte_mored("pas zamine").transform.Find("bala chap").transform.position).magnitude;
        float l2 = (GetComponent<mored>().daryafte_mored("pas zamine").transform.Find("bala rast").transform.position - GetComponent<mored>().daryafte_mored("pas zamine").transform.Find("paiin rast").transform.position).magnitude;
        // Start overwrites any inspector value of zarib_ with 2.2.
        zarib_ = 2.2f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
