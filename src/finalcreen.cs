/*
 * Loads the Final Screen scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;


public class finalcreen : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Application.LoadLevel("Final Screen");
        }

    }
}
