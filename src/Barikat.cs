/*
 * When a physics collision involves an object tagged "engel", shows the end panel and freezes game
 * time.
 */
using UnityEngine;


public class Barikat : MonoBehaviour
{
    [SerializeField] public GameObject  bitti_pnll;

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag =="engel")
        {
            bitti_pnll.SetActive(true);
            Time.timeScale = 0;
        }
    }
}
