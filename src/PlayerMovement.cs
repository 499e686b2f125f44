/*
 * Reads the horizontal and vertical axes each frame, sets the body's velocity from them, and
 * passes a speed value to the animator. Space resets the rotation and adds an upward impulse. The
 * sprite is mirrored by negating scale x when the input direction reverses. Tilt is reset to
 * upright outside a local x range, or when it passes past sideways inside that range.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour 
{   

    private Rigidbody2D Player;
    [SerializeField]
    private float speed;

    private Animator myAnimator;
    private bool LookRight = true;
    // Start is called before the first frame update
    void Start()
    {
        Player = GetComponent<Rigidbody2D>();
        myAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");
        Movement(horizontal, vertical);
        FlipPlayer(horizontal);
        RotatePlayerZaxis(horizontal);

    }
    void Movement(float horizontal, float vertical )
    {
                
        Player.velocity = new Vector2(speed * horizontal, speed * vertical);
        // The value is the sum of the absolute axes, so input of 0.5 and -0.5 gives 1.
        myAnimator.SetFloat("speed", Mathf.Abs(horizontal) + Mathf.Abs(vertical));

        if (Input.GetKeyDown(KeyCode.Space))
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
            Player.AddForce(new Vector2(0, 100), ForceMode2D.Impulse);
        }
        
    }

    void FlipPlayer(float horizontal)
    {
        // Flips only when the input points opposite to the facing flag, so zero input keeps the
        // current facing.
        if (horizontal > 0 && !LookRight || horizontal < 0 && LookRight)
        {
            LookRight = !LookRight;
            Vector3 ls = transform.localScale;
            ls.x *= -1;
            transform.localScale = ls;

        }
    }

    void RotatePlayerZaxis(float horizontal)
    {
        var rotationAmount = gameObject.transform.rotation.eulerAngles;
        var position = transform.localPosition;
        // Outside local x of -4 to 5, the rotation is forced upright every frame.
        if (position.x < -4 || position.x > 5)
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            // eulerAngles gives z in the range 0 to 360, so a tilt to the right shows as a value
            // near 360.
            if (rotationAmount.z > 90 && rotationAmount.z < 270)
            {
                // For example, a z of 180 (upside down) becomes 0, while the x and y angles are
                // kept.
                rotationAmount.z = 0;
                transform.rotation = Quaternion.Euler(rotationAmount);
            }

            if (rotationAmount.z < -90)
            {
                rotationAmount.z = 0;
                transform.rotation = Quaternion.Euler(rotationAmount);
            }

        }
    }
}
