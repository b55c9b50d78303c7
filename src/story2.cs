/*
 * Loads the Story2 scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class story2 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Application.LoadLevel("Story2");
        }

    }
}
