using UnityEngine;

public class CrowController : MonoBehaviour
{
    public GameObject Crow;
    public GameObject CrowOrigin;
    int counter = 1;
    // Use this for initialization
    void Start()
    {
        // One interval of 10 to 14 seconds is drawn once, since the integer max is excluded.
        InvokeRepeating("LaunchBird", 2, Random.Range(10, 15));

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void LaunchBird()
    {
        // Ten crows at most, because counter runs 1 to 10.
        if (counter < 11) {

            Instantiate(Crow, CrowOrigin.transform.position, Quaternion.identity);
            counter = counter + 1;
        }
    }
}
