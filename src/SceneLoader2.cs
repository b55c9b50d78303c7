/*
 * Loads the scene at the given build index when LoadScene is called.
 */
using UnityEngine;

public class SceneLoader2 : MonoBehaviour
{
    public void LoadScene(int level)
    {
        Application.LoadLevel(level);
    }

}
