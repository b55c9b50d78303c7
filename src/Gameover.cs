/*
 * Loads the Gameover scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Gameover : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Application.LoadLevel("Gameover");
        }

    }
}
