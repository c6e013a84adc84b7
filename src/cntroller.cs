/*
 * Spawns the bird prefab at three origins in a fixed order, twelve times in all, on a repeating
 * timer.
 */
using UnityEngine;

public class cntroller : MonoBehaviour
{
    public GameObject bird;
    public GameObject g1;
    public GameObject g2;
    public GameObject g3;
    int counter = 1;
    // Use this for initialization
    void Start()
    {
        // The interval is drawn once, 8 to 12 seconds since integer Random.Range excludes 13, and
        // reused for every call.
        InvokeRepeating("LaunchBird", 5, Random.Range(8, 13));

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void LaunchBird()
    {

        // Every value from 1 to 12 matches exactly one branch, and each branch increments counter,
        // so the twelfth call is the last spawn.
        if (counter <13)
        {
            // Origins by call number: g1, g2, g3, g1, g2, g3, g1, g2, g1, g3, g2, g3.
            if (counter == 1||counter==4)
            {
                Instantiate(bird, g1.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
            else if (counter == 2||counter==5)
            {
                Instantiate(bird, g2.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
            else if (counter == 3||counter==6)
            {
                Instantiate(bird, g3.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
            else if (counter == 7||counter==9)
            {
                Instantiate(bird, g1.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
            else if (counter == 8||counter== 11)
            {
                Instantiate(bird, g2.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
            else if (counter == 10|| counter==12)
            {
                Instantiate(bird, g3.transform.position, Quaternion.identity);
                counter = counter + 1;
            }
        }
       
    }
}
