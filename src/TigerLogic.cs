/*
 * Moves the tiger along its local z axis from the horizontal input and applies an upward impulse
 * on W while a trigger overlap allows it. Hit, called from jug and ring collisions, takes a life
 * and pushes it 33 units back along local z.
 */
using UnityEngine;

public partial class TigerLogic : MonoBehaviour
{
    public float SpeedMov = 1f;
    public float JumpForce = 1f;
    public int life = 4;
    public Rigidbody rb;
    bool CanJump;
    float x, y;

    // Start is called before the first frame update
    void Start()
    {
        CanJump = false;
    }

    // Update is called once per frame
    void Update()
    { 
        y = Input.GetAxis("Horizontal");
        transform.Translate(0, x, y * Time.deltaTime * SpeedMov);

        
        if (CanJump)
        {
            if (Input.GetKeyDown(KeyCode.W))
            {             
               rb.AddForce(new Vector3(0, JumpForce, 0), ForceMode.Impulse);
            }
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

    public void Hit()
    {
        life--;
        transform.Translate(0,0,-33);

         // Starting from the default life of 4, the fourth hit destroys it.
         if (life == 0)
        {
           Destroy(gameObject);
        }
    }
}
