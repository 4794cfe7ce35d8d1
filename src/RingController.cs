using UnityEngine;

public class RingController : MonoBehaviour
{

    public float Speed = 0.3f;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is reset every frame, so the local -z move always heads the same world
        // direction.
        transform.eulerAngles = new Vector3(0, 90, 0);
        transform.Translate(0, 0, -Speed * Time.deltaTime);
    }
     private void OnCollisionEnter(Collision collision)
    {
        TigerLogic tc = collision.collider.GetComponent<TigerLogic>();

        if (tc != null)
        {
            tc.Hit();
        }
    }
}
