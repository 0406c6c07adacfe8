/*
 * Gives a ground piece a random depth offset once when it appears, then slides it toward positive
 * x on every physics step and destroys it once it reaches x = 30.
 */
using UnityEngine;

public class GroundController : MonoBehaviour
{
    public float randomiseZByPoints;
    public float speedOfGround;
    public float moveByPoints;
    // Start is called before the first frame update
    void Start()
    {
        
        // The float overload of Random.Range includes both ends, while the int overload below
        // excludes 2, so place is 0 or 1 and picks a shift toward negative or positive z with
        // equal odds.
        float randomiseZ = Random.Range(0, randomiseZByPoints);
        int place = Random.Range(0, 2);

        if(place == 0)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - randomiseZ);
        }
        else
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + randomiseZ);
        }
    }

    private void FixedUpdate()
    {
        // Lerp covers the fraction Time.deltaTime * speedOfGround of the gap to a target
        // moveByPoints ahead, so each step advances that fraction of moveByPoints: with 10, 5 and
        // a 0.02 step, the piece moves 1 unit.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(gameObject.transform.position.x + moveByPoints, gameObject.transform.position.y, gameObject.transform.position.z), Time.deltaTime * speedOfGround);

        if(gameObject.transform.position.x >= 30)
        {
            Destroy(gameObject);
        }

    }
}
