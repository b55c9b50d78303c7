using UnityEngine;
using UnityEngine.UI;


public class SkipText : MonoBehaviour
{
    public GameObject TextObj;
    public GameObject TextNex;
    private float TmStart;
    private float TmLen = 5;
    private float TmNex = 20;
 // Start is called before the first frame update
 void Start() {
       // Both delays count from this Start; once passed, SetActive(true) repeats every frame and
       // nothing here hides them again.
       TmStart = Time.time;
 }
    void Update()
    { if(Time.time > TmStart + TmLen) {    // this will seta gameobject to active after 5 seconds 
            TextObj.SetActive(true);         //in this case it was set to inactive on the story level 2 and 3 screens
      }
      if(Time.time > TmStart + TmNex) {    // this will seta gameobject to active after 20 seconds 
            TextNex.SetActive(true);        //in this case it was set to inactive on the story level 2 and 3 screens
        }
    }
}
