/*
 * Runs a car-selection carousel that shows one model for each unlocked car. GenerateCars clears
 * old models, marks four starting cars unlocked in SaveMap, then creates a copy of defaultCar for
 * each CARS value 0 to 12 whose saved state is "unlocked", placed one unit apart on local x under
 * this transform. Moving this transform to x = -currentSelection brings that car to the parent's
 * origin. MouseSelection drags the row and ChangeSelection animates it, with changingSelection
 * stopping the two from overlapping. Update publishes the chosen car and color to static fields
 * and spins the current car.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LanleLia.Save;
using LanleLia.Controller;
[System.Serializable]
public class SelectCar: MonoBehaviour{


    public bool active = false;
    /// <summary>
    /// Update writes these on every frame, so other classes can read the choice without a
    /// reference; selectedCar stays -1 until the first Update.
    /// </summary>
    public static int selectedCar = -1;
    public static int colorIndex = 0;
    /// <summary>
    /// Set for the whole run of the ChangeSelection coroutine, blocking mouse dragging and further
    /// steps.
    /// </summary>
    public bool changingSelection = false;
    public int currentSelection = 0;
    public float maxAnimTime = 0.50f;
    public car defaultCar;
    /// <summary>
    /// Parallel to unlockedCars: entry i is the color index of car i, and GenerateCars fills both
    /// lists together.
    /// </summary>
    public List<int> colorsIndex = new List<int>();
    public List<car> unlockedCars = new List<car>();
	
    public float rotationSpeed = 100f;
    private ControllerManager linkToControllerManager;
    public virtual void Awake(){
        GenerateCars();
    }

    /// <summary>
    /// Finds the list position whose CARS value equals carIndex, keeping currentSelection unchanged
    /// if none matches, then moves the row so that car sits at the origin, e.g. position 2 gives x
    /// = -2.
    /// </summary>
    public virtual void SetSelecterCar(int carIndex){
        for (int i = 0; i < unlockedCars.Count; i++)
        {
            if((int)unlockedCars[i].selectedCar == carIndex)
                currentSelection = i;
                
        }
        Vector3 position = transform.localPosition;
        position.x = -currentSelection;
        transform.localPosition = position;
    }

    public virtual void GenerateCars(){
        // Positions from the old list no longer apply once its models are destroyed.
        currentSelection = 0;
        for (int i = unlockedCars.Count - 1; i >= 0; i--)
        {
            Destroy(unlockedCars[i].gameObject);
        }
        unlockedCars = new List<car>();
        colorsIndex = new List<int>();
        // Runs before the saved states are read, so the starting cars' keys read "unlocked" on
        // every call.
        UnlockCars();
        for (int i = 0; i < 13; i++)
        {
            // A missing key defaults to "locked", and any value other than "unlocked", including
            // the empty string LockCars writes, leaves the car out.
            if(SaveMap.GetString(System.Enum.GetName(typeof(CARS), i), "locked") == "unlocked"){
                car thiscar = Instantiate(defaultCar, Vector3.zero, Quaternion.identity);
                unlockedCars.Add(thiscar);
                thiscar.transform.parent = transform;
                Vector3 carPosition = thiscar.transform.localPosition;
                // The x offset equals the car's position in the list: 0, 1, 2 and so on.
                carPosition.x = unlockedCars.Count-1;
                thiscar.transform.localPosition = carPosition;
                thiscar.transform.localEulerAngles = new Vector3(0,-120f, 0);
                // Marked as a traffic car but with its Traffic script disabled and spawned false,
                // so it is never placed on a road; the car component itself is enabled again by
                // Update.
                thiscar.trafficCar = true;
                thiscar.trafficScript.spawned = false;
                thiscar.trafficScript.enabled = false;
                thiscar.selectingCar = true;
                thiscar.enabled = false;
                thiscar.selectedCar = (CARS)i;
                thiscar.CarSetup();
                // carsProperties is indexed by the CARS value; ChangeColor below advances one step
                // before applying, so with 4 colors a random 3 is shown as color 0.
                int randomColor = UnityEngine.Random.Range (0, thiscar.carsProperties[i].carColors.Length);
                colorsIndex.Add(randomColor);
                thiscar.CarSetup();
                ChangeColor(thiscar, colorsIndex.Count-1);
            }
        }
    }
    public virtual void Start(){
        linkToControllerManager = (ControllerManager)GameObject.Find("LanleLiaManager").GetComponent(typeof(ControllerManager));
    }
    /// <summary>
    /// Writes the four starting cars' keys on every GenerateCars call.
    /// </summary>
    public virtual void UnlockCars(){
        SaveMap.SetString( "Fiat127", "unlocked");
        SaveMap.SetString( "Citroen2cv", "unlocked");
        SaveMap.SetString( "Datsun240z", "unlocked");
        SaveMap.SetString( "FordCapri", "unlocked");
    }
    /// <summary>
    /// Only saves the states; the new cars appear after the next GenerateCars.
    /// </summary>
    public virtual void DebugUnlockCars(){
        SaveMap.SetString("LanciaStratos", "unlocked");
        SaveMap.SetString("LanciaAurelia", "unlocked");
        SaveMap.SetString("CitroenSM", "unlocked");
        SaveMap.SetString("LotusEsprit", "unlocked");
        SaveMap.SetString( "Renault4GTL", "unlocked");
        SaveMap.SetString( "VolkswagenTransporter", "unlocked");
        SaveMap.SetString( "InnocentiMini", "unlocked");
        SaveMap.SetString( "PiaggioApe", "unlocked");
        SaveMap.SetString( "Police", "unlocked");
    }

    /// <summary>
    /// Clears the nine keys DebugUnlockCars sets, which GenerateCars then treats as locked.
    /// </summary>
    public virtual void LockCars(){
        SaveMap.SetString("LanciaStratos", "");
        SaveMap.SetString("LanciaAurelia", "");
        SaveMap.SetString("CitroenSM", "");
        SaveMap.SetString("LotusEsprit", "");
        SaveMap.SetString( "Renault4GTL", "");
        SaveMap.SetString( "VolkswagenTransporter", "");
        SaveMap.SetString( "InnocentiMini", "");
        SaveMap.SetString( "PiaggioApe", "");
        SaveMap.SetString( "Police", "");
    }

    public virtual void Update(){
        // Both lists are indexed at currentSelection, so they must hold at least that many
        // entries.
        selectedCar = (int)unlockedCars[currentSelection].selectedCar;
        colorIndex = colorsIndex[currentSelection];

        for(int i = 0; i < unlockedCars.Count; i++){
            if(!unlockedCars[i].enabled)
                unlockedCars[i].enabled = true;
            if(i == currentSelection){
                // The selected car turns at rotationSpeed degrees per second; every other car
                // turns back toward the -120 degree spawn angle at the same rate.
                unlockedCars[i].transform.Rotate(0,Time.deltaTime * rotationSpeed, 0);
            }else{
                unlockedCars[i].transform.rotation = Quaternion.RotateTowards(unlockedCars[i].transform.rotation, Quaternion.Euler(new Vector3(0,-120f, 0)), Time.deltaTime * rotationSpeed);
            }

        }
        // Checked every frame, so the states are written again on each frame both keys are held.
        if((Debug.isDebugBuild || Application.isEditor) && (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.A))){
            DebugUnlockCars();
        }
		
    }
    public virtual void ChangeColor(){
        ChangeColor(unlockedCars[currentSelection], currentSelection);
    }
    /// <summary>
    /// Reads the stored index, adds one and wraps past the last color to 0 (with 5 colors, 4
    /// becomes 0), paints each material slot listed in alternateMaterialIndex and stores the index
    /// back.
    /// </summary>
    public virtual void ChangeColor(car thisCar, int carIndex){
        for (int i = 0; i < thisCar.carsProperties[(int)thisCar.selectedCar].alternateMaterialIndex.Length; i++)
        {
            int currentColor = colorsIndex[carIndex];
            int newColor = currentColor + 1;
            if(newColor > thisCar.carsProperties[(int)thisCar.selectedCar].carColors.Length-1)
                newColor = 0;
            thisCar.carCollider.GetComponent<Renderer>().materials[thisCar.carsProperties[(int)thisCar.selectedCar].alternateMaterialIndex[i]].color = thisCar.carsProperties[(int)thisCar.selectedCar].carColors[newColor];
            colorsIndex[carIndex] = newColor;
        }

        
    }
    
    public virtual void MouseSelection(){
        if(changingSelection == false){
            // Horizontal mouse movement divided by 5 and scaled by the saved MouseSensitivity
            // (default 1) shifts the row.
            float newPos = transform.localPosition.x-Input.GetAxis("Mouse X")/5 * SaveMap.GetFloat("MouseSensitivity", 1);
            Vector3 position = transform.localPosition;
            position.x = newPos;
            transform.localPosition = position;
            // Clamps x between 0 and -(count - 1) so the row cannot move past the first or last
            // car.
            if(transform.localPosition.x > 0){
                position = transform.localPosition;
                position.x = 0;
                transform.localPosition = position;
            }else if(transform.localPosition.x < -1 * (unlockedCars.Count - 1)){
                position = transform.localPosition;
                position.x = -1 * (unlockedCars.Count - 1);
                transform.localPosition = position;
            }
            // Rounds to the nearest car, e.g. x = -2.4 selects 2.
            currentSelection = Mathf.RoundToInt(Mathf.Abs(transform.localPosition.x));
        }
    }
    
    /// <summary>
    /// True only when no animation is running and currentSelection + direction lies within 0 to
    /// count - 1.
    /// </summary>
    public virtual bool CanChangeSelection(int direction)
    {
        if (changingSelection == true)
        { 
            return false;
        }else
        {
            int newSelection = currentSelection + direction;
            if (newSelection > unlockedCars.Count - 1) 
            {
                newSelection = unlockedCars.Count - 1;
                return false;
            }
            else if (newSelection < 0)
            { 
                newSelection = 0;
            return false;
            }
            else
                return true;
        }
    }

    /// <summary>
    /// Clamps the target to the list, hides dialogue, then slides x from -currentSelection to
    /// -newSelection over maxAnimTime seconds.
    /// </summary>
    public virtual IEnumerator ChangeSelection(int direction, GameObject dialogue)
    {
        if (changingSelection == true)
            yield break;
        int newSelection = currentSelection + direction;
        if (newSelection > unlockedCars.Count - 1)
            newSelection = unlockedCars.Count - 1;
        else if (newSelection < 0)
            newSelection = 0;

        changingSelection = true;
        dialogue.SetActive(false);
        float animTime = maxAnimTime;
        while (animTime > 0)
        {
            animTime -= Time.deltaTime;
            // t runs from 1 down to 0; Lerp clamps a negative t on the last frame, so the row ends
            // exactly at -newSelection.
            float newPosition = Mathf.Lerp(-newSelection, -currentSelection, animTime / maxAnimTime);
            Vector3 position = transform.localPosition;
            position.x= newPosition;
            transform.localPosition = position;
            yield return null;
        }
        // Updated only after the slide, so Update keeps spinning the old car while the row moves.
        currentSelection = newSelection;
        changingSelection = false;
    }


}
