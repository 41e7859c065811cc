/*
 * Moves a traffic car along a spline built from waypoint transforms. Start builds the spline,
 * disables itself for non-traffic cars, scales the speed by waypoint count and places the car.
 * Update advances currentPathPercent in the sign of direction, respawns the car when it leaves 0
 * to 1, and faces a point just ahead. ResetCar takes positions from rg and retries until the
 * collider is clear of localTraffic, while CheckDistance, repeated once Main has run, respawns
 * cars that drift from the player.
 */
using UnityEngine;
[System.Serializable]
public class Traffic: MonoBehaviour{

    public Transform[] waypointArray;

    public Vector3[] waypointPositions;
    /// <summary>
    /// Start divides this by the waypoint count, e.g. 0.02 with 10 waypoints gives 0.002 per
    /// second, 500 seconds for the full path.
    /// </summary>
    public float percentsPerSecond = 0.02f;
    public float currentPathPercent = 0;
    public int direction = 1;
    [HideInInspector] public RoadGenerator rg;
    private float maxDistanceFromPlayerCar = 0.05f;
    private float distanceCheckFrequency = 0.5f;
    [HideInInspector]public int roadLength;
    public car carSystem;
    public Traffic[] localTraffic;
    /// <summary>
    /// Set 0.0005 ahead of currentPathPercent in the direction of travel so the car faces where it
    /// is going.
    /// </summary>
    public float lookatpoint = 0;
    private bool goTraffic = false;
    private LTSpline spline;
    private Vector3 lookDirection;
	public bool spawned = true;
    public virtual void Start(){
        // Generate a position list of the same length as your waypoints 
        waypointPositions = new Vector3[waypointArray.Length];
        for (int i = 0; i < waypointArray.Length; ++i)
        {
            waypointPositions[i] = waypointArray[i].transform.position;
        }

        spline = new LTSpline( waypointPositions );
        if(!carSystem.trafficCar){
            // Stops any repeating CheckDistance started by Main as well as disabling this script.
            CancelInvoke();
            this.enabled = false;
            return;
        }
        carSystem.rg = rg;
        //Time to add to the spline and set the traffic car's position
        percentsPerSecond /= waypointArray.Length;
		// Unspawned cars keep the position they were given.
		if(spawned)
        	ResetCar();
        lookatpoint = currentPathPercent + 0.0005f * direction;
        
    }

    public virtual void Update () {
        if(!carSystem.trafficCar){
            CancelInvoke();
            this.enabled = false;
            return;
        }
        currentPathPercent += percentsPerSecond * Time.deltaTime * direction;
        // Leaving the path respawns the car rather than clamping it.
        if(currentPathPercent < 0 || currentPathPercent > 1){
            ResetCar();
            return;
        }
        lookatpoint = currentPathPercent + 0.0005f * direction;
        if(lookatpoint > 1)
            lookatpoint = 0;
        if(lookatpoint < 0)
            lookatpoint = 0;

        spline.place(transform, currentPathPercent);
        transform.LookAt(spline.point(lookatpoint));
        
         // Once the ending is done, spawned traffic deactivates its whole GameObject.
         if(rg.mm.endingDone && spawned){
            StopTraffic();
        }   
    }

    public virtual void StopTraffic(){
        gameObject.SetActive(false);
    }

    public virtual void CheckDistance(){
        // Only checks when the player is on the same road, matched by its length; a display car
        // that was never spawned has no road to check.
        if(spawned && rg.playerCar.onBranch == (roadLength == rg.secondary_road_length)){
            if(spawned){
                float distance = rg.GetTrafficPosition(true, roadLength);
                // The allowed window around the player's position is ±0.11 × primary_road_length /
                // roadLength, e.g. 1000 and 500 give ±0.22.
                float plusOffset = (0.11f*rg.primary_road_length)/roadLength;
                float minOffset = (0.11f*rg.primary_road_length)/roadLength;
                if(currentPathPercent < distance-plusOffset || currentPathPercent > distance+minOffset){
                    ResetCar();
                }   
            }
        }
    }

    /// <summary>
    /// Each try takes a new position from rg, places the car, and checks its bounds against
    /// localTraffic up to the first null entry, skipping its own collider; after 150 failed tries
    /// the car stays at the last position tried.
    /// </summary>
    public virtual void ResetCar(){
        carSystem.CarSetup();
        int tries = 150;
        int currentTrie = 0;
        while(currentTrie < tries){
            currentTrie ++;
            currentPathPercent = rg.GetTrafficPosition(false, roadLength);
            spline.place(transform, currentPathPercent,lookDirection );
            transform.LookAt(spline.point(lookatpoint));

            bool isGood = true;
            //Check to see if the car is still intersecting with another car, if it is, then do another try
            for(int i = 0; i < localTraffic.Length; i ++){
                BoxCollider colliderOne = carSystem.carCollider as BoxCollider;
                BoxCollider colliderTwo;
                if(localTraffic[i] != null){
                    colliderTwo = localTraffic[i].carSystem.carCollider as BoxCollider;
                }else
                    break;

                if(colliderOne != null && colliderTwo != null)
                {
                    if(colliderOne.bounds.Intersects (colliderTwo.bounds) && colliderOne != colliderTwo){

                        isGood = false;
                        
                    }
                }else
                {
                    Debug.LogError("Car is missing a collider");
                }
            }
            if(isGood){
                currentTrie = tries;
            }
        }
    }
    /// <summary>
    /// Starts CheckDistance every 0.5 s after a 0.5 s delay; without this call the distance check
    /// never runs.
    /// </summary>
    public virtual void Main() {
        InvokeRepeating("CheckDistance", distanceCheckFrequency, distanceCheckFrequency);
    }

}
