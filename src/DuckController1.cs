/*
 * Sets landscape orientation and spawns the duck prefab at one origin, at most ten times.
 */
using UnityEngine;

public class DuckController1 : MonoBehaviour
{
    public GameObject Duck;
    public GameObject DuckOrigin1;
    int counter = 1;
  
   // Use this for initialization
   void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // Integer Random.Range excludes 15, so one fixed interval of 5 to 14 seconds is used for
        // every repeat.
        InvokeRepeating("LaunchDuck", 5,Random.Range(5,15));
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void LaunchDuck()
    {
      
        if (counter < 11)
        {  
            Instantiate(Duck, DuckOrigin1.transform.position, Quaternion.identity);
            counter = counter + 1;
        }
    }
}
