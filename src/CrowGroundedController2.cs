/*
 * Spawns the crow prefab at the second origin every thirty seconds, starting five seconds after
 * Start.
 */
using UnityEngine;

public class CrowGroundedController2 : MonoBehaviour
{
    public GameObject crow;
    public GameObject crowGroundedOrigin2;
    int counter = 1;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("LaunchBird", 5, 30);

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void LaunchBird()
    {

        // The counter starts at 1, so ten crows appear; after that the repeating call still fires
        // but spawns nothing.
        if (counter < 11)
        {
            Instantiate(crow, crowGroundedOrigin2.transform.position, Quaternion.identity);
            counter = counter + 1;
        }
    }
}
