using UnityEngine;

public class CameraBH : MonoBehaviour
{
    // This script handles the movement of the camera to follow the player 
    void Update()
    {
        // Keeps the camera 0.05 units left of the character; both are looked up by name each
        // frame.
        float c_x = GameObject.Find("Character").transform.position.x - 0.05f;
        float c_y = GameObject.Find("Character").transform.position.y;
        GameObject.Find("Camera").transform.position = new Vector3(c_x, c_y, -1);
    }
}
