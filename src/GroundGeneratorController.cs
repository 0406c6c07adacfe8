/*
 * Spawns one left and one right ground piece immediately and then every
 * timeToGenerateGroundObjects seconds, choosing each side independently and at random from four
 * prefabs.
 */
using UnityEngine;

public class GroundGeneratorController : MonoBehaviour
{
    public float timeToGenerateGroundObjects;

    public GameObject leftGround1;
    public GameObject leftGround2;
    public GameObject leftGround3;
    public GameObject leftGround4;

    public GameObject rightGround1;
    public GameObject rightGround2;
    public GameObject rightGround3;
    public GameObject rightGround4;

    // Start is called before the first frame update
    void Start()
    {
        // InvokeRepeating finds the method by this name string, so renaming GenerateGroundObjects
        // means changing the string too.
        InvokeRepeating("GenerateGroundObjects", 0.0f, timeToGenerateGroundObjects);
    }

    private void GenerateGroundObjects()
    {
        // The int Random.Range excludes 4, giving 0 to 3, so each of the four prefabs on a side
        // has a one-in-four chance.
        int right = Random.Range(0, 4);
        int left = Random.Range(0, 4);

        if (left == 0)
        {
            // Instantiate without a position keeps the prefab's own placement, so where each piece
            // appears is set on the prefab.
            Instantiate(leftGround1);
        }
        else if(left == 1)
        {
            Instantiate(leftGround2);
        }
        else if(left == 2)
        {
            Instantiate(leftGround3);
        }
        else
        {
            Instantiate(leftGround4);
        }

        if(right == 0)
        {
            Instantiate(rightGround1);
        }
        else if(right == 1)
        {
            Instantiate(rightGround2);
        }
        else if(right == 2)
        {
            Instantiate(rightGround3);
        }
        else
        {
            Instantiate(rightGround4);
        }
        
    }
}
