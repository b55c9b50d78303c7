/*
 * Replays the attached AudioSource clip timesToPlay times, waiting one clip length plus a short
 * gap before each play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TypeWriter : MonoBehaviour
{
    AudioSource audioData;
    [SerializeField] int timesToPlay = 100;
    void Start()
    {
        audioData = GetComponent<AudioSource>();
       StartCoroutine(nameof(SoundLoop));
    }

    IEnumerator SoundLoop()
    {
        for (int i = 1; i <= timesToPlay; i++)
        {
            // The wait comes before Play, so even the first sound starts late.
            yield return new WaitForSeconds(audioData.clip.length +.083f);
            audioData.Play();
        }
    }

}
