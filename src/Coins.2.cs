/*
 * Counts collected coins and ends the run at a barricade. A trigger with tag "coins" adds 4 and
 * destroys the coin. A trigger with tag "Barikat" freezes time and shows the end panel. Update
 * redraws the count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coins : MonoBehaviour
{
    public GameObject engel;
    public GameObject  bitti_Pnl;
    public Text skortxt;
    public float coins;
    public int score;

    private void Start()
    {
        score = PlayerPrefs.GetInt("score", 0);
        // Update replaces this saved score with the coin text on the next frame.
        skortxt.text = score.ToString();
    }
   
    
    void Update()
    {
        skortxt.text = "Skor:" + coins.ToString();

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == ("coins"))
        {
            coins += 4;
         
            Destroy(other.gameObject);
            
        }
        if (other.gameObject.tag == ("Barikat"))
        {
            Time.timeScale = 0;
            bitti_Pnl.SetActive(true);
        }
    }

    internal static void SaveScore(int score)
    {
        PlayerPrefs.SetInt("score", score);
    }
  
}
