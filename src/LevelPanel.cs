using UnityEngine;

/// <summary>
/// No behaviour here; the level panel is shown by MenuScripts.PlayGameOpen.
/// </summary>
public class LevelPanel : MonoBehaviour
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
