using UnityEngine;
using LanleLia.Save;

public class MBMDebug : MonoBehaviour {
	//possibilità di cambiare il prefab di riferimento
	public GameObject MBM;
	public GameObject whelspedia;
	public GameObject whelspediaPopup;
	private GameObject newMBM = null;
	// Use this for initialization
	void Awake () 
	{
		// In release builds nothing is created and this object remains.
		if (Debug.isDebugBuild)//Debug check
		{
			//instanzia l'MBM se non esiste
			if(GameObject.Find("LanleLiaManager") == null)
			{
				// The name is needed because other code finds this manager by name.
				newMBM = Instantiate(MBM, Vector3.zero, Quaternion.identity);
				newMBM.name = "LanleLiaManager";
			}
			if (GameObject.Find("Wheelspedia") == null)
			{
				GameObject newWheelspedia = Instantiate(whelspedia, Vector3.zero, Quaternion.identity);
				newWheelspedia.name = "Wheelspedia";
				GameObject newWheelspediaPopup = Instantiate(whelspediaPopup, Vector3.zero, Quaternion.identity);
				newWheelspediaPopup.name = "WheelspediaPopup";
			}
		}
	}
	void Update()
	{
		if (Debug.isDebugBuild)//Debug check
		{
			// Load runs in Update, not Awake, so the new manager has finished its own Awake first.
			if(newMBM != null)
				newMBM.GetComponent<SaveManager>().Load();
			//distrugge questo oggetto
			Destroy(this.gameObject);
		}
	}
}
