/*
 * Start and Update are empty, so this component does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class cargastory2 : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
       
    }
}
