using UnityEngine;

public class loadlvl2 : MonoBehaviour
{

// Update is called once per frame
void Update()
{
     // Space and N both skip the story to the same level.
     if (Input.GetKeyDown(KeyCode.Space))
     {
        Application.LoadLevel("Lvl 2");
     }
     else if (Input.GetKeyDown(KeyCode.N))
     {
         Application.LoadLevel("Lvl 2");
     }
    }

}
