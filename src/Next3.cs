using UnityEngine;

public class Next3 : MonoBehaviour
{

    // Update is called once per frame
    void Update()                                                          // If player chooses space or N, load level 3
    {
        // If both keys go down in the same frame, the Space branch handles it.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Application.LoadLevel("Lvl 3");
        }
        else if (Input.GetKeyDown(KeyCode.N))
        {
            Application.LoadLevel("Lvl 3");
        }
    }
}
