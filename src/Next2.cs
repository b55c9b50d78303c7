using UnityEngine;

public class Next2 : MonoBehaviour
{

    // Update is called once per frame        // If player chooses N key load story 3
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.N))
        {
           // The name must match a scene in the build settings exactly.
           Application.LoadLevel("Story3");

           
        }
    }
}
