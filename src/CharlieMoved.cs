/*
 * Moves the character along its local z axis from the horizontal input and, while jumping is
 * allowed, gives the assigned Rigidbody an upward impulse on W. Trigger callbacks set and clear
 * that permission, and each frame passes the input values and the jump and Grounded flags to the
 * Animator.
 */
using UnityEngine;

public partial class CharlieMoved : MonoBehaviour
{
    public float SpeedMov = 1f;
    public float JumpForce = 1f;
    public Rigidbody rb;
    bool CanJump;
    float x, y;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        CanJump = false;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        y = Input.GetAxis("Horizontal");

        transform.Translate(0, x, y * Time.deltaTime * SpeedMov);

        anim.SetFloat("SpeedX", x);
        anim.SetFloat("SpeedY", y);

        if (CanJump)
        {
            
            if (Input.GetKeyDown(KeyCode.W))
            {
                anim.SetBool("jump", true);
                rb.AddForce(new Vector3(0, JumpForce, 0), ForceMode.Impulse);
            }
            
            anim.SetBool("Grounded", true);
        }
        else
        {
            // Once the trigger is left, both flags are cleared, so jump resets.
            ImDown();
        }
    }

    private void OnTriggerStay(Collider other)
    {
        CanJump = true;
    }
    private void OnTriggerExit(Collider other)
    {
        CanJump = false;
    }

    public void ImDown()
    {
        anim.SetBool("Grounded", false);
        anim.SetBool("jump", false);
    }
}
