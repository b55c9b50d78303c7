using UnityEngine;

public class showcredits : MonoBehaviour
{
   public GameObject cred;
    private float TmStart;
    private float TmLen = 5;
    // Start is called before the first frame update
    void Start()
    {
       TmStart = Time.time;
    }


    // This will set a 5 second buffer in the storyline of level 2 and 3, to read the story. The text box is set to inactive therefore, is hidden.
    void Update()
    {
        // Once past, SetActive(true) runs every frame; nothing here hides cred again.
        if(Time.time > TmStart + TmLen) {
            cred.SetActive(true);
        }
    }
}
