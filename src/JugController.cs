using UnityEngine;

public class JugController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    private void OnCollisionEnter(Collision collision)
    {
        // Only colliders carrying TigerLogic take a hit; all other contacts are ignored.
        TigerLogic tc = collision.collider.GetComponent<TigerLogic>();

        if (tc != null)
        {
            tc.Hit();
        }
    }
}
