/*
 * Hides its own object once a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class PowUp : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            gameObject.SetActive(false);
        }
    }
}
