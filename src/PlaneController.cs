/*
 * Spawns listJug copies of Jug along the x axis starting at distJug, then listRing copies of Ring
 * one unit higher starting at distRing. Each copy is placed 25 units after the previous one, once
 * at start.
 */
using UnityEngine;

public partial class PlaneController : MonoBehaviour
{
    public int listJug = 9;
    public int listRing = 30;
    public int distJug = -5;
    public int distRing = 15;
    public GameObject Jug;
    public GameObject Ring;
    int i;

    // Start is called before the first frame update
    void Start()
    {
        i = 1;

        while (i <= listJug)
        {
            Instantiate(Jug, new Vector3(distJug, 0, 0), Quaternion.identity);
            
            // With the defaults, the jugs land at x = -5, 20, … 195.
            distJug+=25;
            i++;
        }
        i = 1;
        while (i <= listRing)
        {
            Instantiate(Ring, new Vector3(distRing, 1, 0), Quaternion.identity);
            
            distRing+=25;
            i++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
