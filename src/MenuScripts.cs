/*
 * Main-menu button handlers that show the level or settings panel, hide settings, quit, or load a
 * level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuScripts : MonoBehaviour
{

    [SerializeField] GameObject settings;
    [SerializeField] GameObject level_pnl;

    public void PlayGameOpen()
    {
        level_pnl.SetActive(true);
    }
    public void SettingsOpen()
    {
        settings.SetActive(true);
     }
    public void SettingsClouse()
    {
        settings.SetActive(false);
    }
   
    public void QuitGame()
    {
        Application.Quit();
    }
    public void Level1()
    {
        // Scenes load by build-settings index, so reordering scenes changes which level each
        // button opens.
        SceneManager.LoadScene(1);
    }
    public void Level2()
    {
        SceneManager.LoadScene(2);
    }
   

}
