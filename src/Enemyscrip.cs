using UnityEngine;
using UnityEngine.UIElements;

public class Enemyscrip : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float maxSpeed = 1;
    public float speed = 1;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        // Caps horizontal speed at plus or minus maxSpeed each physics step and leaves vertical
        // speed to physics.
        float move = Mathf.Clamp(rb2d.velocity.x, -maxSpeed, maxSpeed);
        rb2d.velocity = new Vector2(move, rb2d.velocity.y);
        // Near-zero horizontal speed, whether blocked or at rest on the first step, reverses the
        // patrol direction.
        if (rb2d.velocity.x > -0.01f && rb2d.velocity.x < 0.01f)
        {
            speed = -speed;
            rb2d.velocity = new Vector2(speed, rb2d.velocity.y);
        }
    }
}
