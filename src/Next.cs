using UnityEngine;

public class Next : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Only N advances here; Space is not checked on this screen.
        if (Input.GetKeyDown(KeyCode.N))
        {
            Application.LoadLevel("Story2");


        }
    }
}
