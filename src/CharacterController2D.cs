using UnityEngine;

public class CharacterController2D : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float jumpSpeed;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Called by PlayerMovement once per physics step; move is the distance for this step.
    public void Move(float move, bool crouch, bool jump)
    {
        float vertical = rb2d.velocity.y;
        // Only a character standing, with near-zero vertical speed, can jump.
        if (jump && vertical > -0.01f && vertical < 0.01f)
        {
            vertical = jumpSpeed;
        }
        rb2d.velocity = new Vector2(move / Time.fixedDeltaTime, vertical);
    }
}
