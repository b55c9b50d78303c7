using UnityEngine;

public class LoadLvl1 : MonoBehaviour
{

    // Update is called once per frame
    void Update()                                                  // If player chooses space or N to pass the storyline
    {                                                              // load the level 1 screen.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Both keys load the same level; GetKeyDown fires once per press, not while held.
            Application.LoadLevel("Lvl 1");
        }
        else if (Input.GetKeyDown(KeyCode.N))
        {
            Application.LoadLevel("Lvl 1");
        }
    }

}
