using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UITextTypeWriter : MonoBehaviour {

    Text txt;
    string story; // this is the text that is typed out with the typing effect
    void Awake() { // Awake is called when the script instance is being loaded

        txt = GetComponent<Text>(); // Gets the Text component and assigns it to a variable
        // Must be read before the text is cleared below, or the story would be lost.
        story = txt.text; // stores a string that is entered in the assigned text
        txt.text = ""; //leaves the string as empty

StartCoroutine("PlayText"); //Coroutine runs the animation until a return or breaks the cycle of the function
    }

    IEnumerator PlayText () {
        // A 100-character story takes about 10.5 s to finish typing.
        foreach (char letter in story) {
            txt.text += letter;
            yield return new WaitForSeconds(0.105f);
        } //for each with a customized string and the function to delay 0.105 seconds between a letter and the next letter to animate
    }
}
