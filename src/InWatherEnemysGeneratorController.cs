/*
 * Spawns one of three prefabs, chosen at random, right away and then every
 * timeToGenerateInWatherObject seconds.
 */
using UnityEngine;

public class InWatherEnemysGeneratorController : MonoBehaviour
{

    public float timeToGenerateInWatherObject;
    public GameObject objectForGeneration1;
    public GameObject objectForGeneration2;
    public GameObject objectForGeneration3;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("GenerateInWatherObject", 0.0f, timeToGenerateInWatherObject);
    }

    private void GenerateInWatherObject()
    {
        // Yields 0, 1 or 2 with equal odds; the final else handles 2.
        int whereWaterObject = Random.Range(0,3);
        

        if(whereWaterObject == 0)
        {
            Instantiate(objectForGeneration1);
        }
        else if(whereWaterObject == 1)
        {
            Instantiate(objectForGeneration2);
        }
        else
        {
            Instantiate(objectForGeneration3);
        }

    }
    
}
