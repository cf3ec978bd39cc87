/*
 * Counts down from maxZaman seconds and shows the whole seconds left. At zero it shows the end
 * panel and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuinSetting : MonoBehaviour
{
   
    public float zaman;
    public float maxZaman;
    public GameObject bitti_Pnl;
    public Text kalanzamantxt;
    private void Start()
    {
        bitti_Pnl.SetActive(false);
        zaman = maxZaman;
    }
    private void Update()
    {
        // The cast truncates, so 3.7 seconds shows as Time:3.
        kalanzamantxt.text = "Time:" + ((int)zaman).ToString();

        zaman -= Time.deltaTime;
        if (zaman <= 0)
        {
            
            bitti_Pnl.SetActive(true);
            Time.timeScale = 0;
        }

    }

}
