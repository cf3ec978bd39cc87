/*
 * Reloads scene 0 or quits the app from the end panel.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BittiPanel : MonoBehaviour
{
    public GameObject bitti_Pnl;
   public void  Back_Game()
    {
        SceneManager.LoadScene(0);
        // Undoes the timeScale of 0 that is set when the game ends.
        Time.timeScale = 1;
    }
    public void Quit_Game()
    {
        Application.Quit();
    }
    
}
