/*
 * Switches to the Lvl 2 scene as soon as a collider tagged Player enters this 2D trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NextLevel : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            SceneManager.LoadScene("Lvl 2");
        }

    }
}
