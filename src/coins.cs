using UnityEngine;
using UnityEngine.UI;

public class coins : MonoBehaviour
{
    public float engel;
    public GameObject  bitti_Pnl;
    public Text skortxt;
    public float coin;



    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so the label tracks coin as soon as a pickup adds to it.
        skortxt.text = "Skor:" + coin.ToString();
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == ("coins"))
        {
            // Each coin is worth 4 points; two pickups make 8.
            coin += 4;
            Destroy(other.gameObject);
            
        }
    }
   
}
