/*
 * Spawns the crow prefab at one origin's position every thirty seconds, after a five-second delay.
 */
using UnityEngine;

public class CrowGroundedController1 : MonoBehaviour
{
    public GameObject crow;
    public GameObject crowGroundedOrigin1;
    int counter = 1;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("LaunchBird", 5,30);

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void LaunchBird()
    {

        // The counter starts at 1, so this allows ten spawns; later timer calls do nothing.
        if (counter < 11)
        {
            Instantiate(crow, crowGroundedOrigin1.transform.position, Quaternion.identity);
            counter = counter + 1;
        }
    }
}
