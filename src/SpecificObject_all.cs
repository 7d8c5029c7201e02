/*
 * On the first LateUpdate, and whenever the static ReTurn flag is set, shows or hides
 * Tombstone_FeederTask_00006 from saved state. It is shown only when FeederTask_00006_Save equals
 * 9999 and the stored map ID equals Game.UI_Town_Num. It is then placed at the stored X and Y with
 * the stored Z rotation, and its Dog object is also shown when FeederTask_00009_Save is 1.
 */
using UnityEngine;

public class SpecificObject_all : MonoBehaviour {
	public static bool ReTurn = false;
	public GameObject 
	Tombstone_FeederTask_00006;
	private int 
	Tombstone_FeederTask_00006_MapID;
	private float 
	Tombstone_FeederTask_00006_Rot,
	Tombstone_FeederTask_00006_X,
	Tombstone_FeederTask_00006_Y;
	public GameObject
	Tombstone_FeederTask_00006_Dog;
	void Start () {
		ReTurn = true;
	}
	
	void LateUpdate () {
		if(ReTurn){
			ReTurn = false;
			// Missing keys read as 0, so a map ID of 0 matches town 0, and the position and
			// rotation then default to the origin and no turn. The Dog object is only ever shown
			// here, never hidden.
			Tombstone_FeederTask_00006_MapID = PlayerPrefs.GetInt("Tombstone_FeederTask_00006_MapID", 0);
			
			if(FeederTask_00006.FeederTask_00006_Save == 9999
			   &&Tombstone_FeederTask_00006_MapID == Game.UI_Town_Num){
				
				Tombstone_FeederTask_00006_Rot = PlayerPrefs.GetFloat("Tombstone_FeederTask_00006_Rot", 0);
				Tombstone_FeederTask_00006_X = PlayerPrefs.GetFloat("Tombstone_FeederTask_00006_X", 0);
				Tombstone_FeederTask_00006_Y = PlayerPrefs.GetFloat("Tombstone_FeederTask_00006_Y", 0);
				Tombstone_FeederTask_00006.SetActive(true);
				Tombstone_FeederTask_00006.transform.position = new Vector3(Tombstone_FeederTask_00006_X, Tombstone_FeederTask_00006_Y, 0);
				Tombstone_FeederTask_00006.transform.localEulerAngles = new Vector3(0, 0, Tombstone_FeederTask_00006_Rot);

				if(FeederTask_00009.FeederTask_00009_Save == 1){
					Tombstone_FeederTask_00006_Dog.SetActive(true);
				}

			}else{
				Tombstone_FeederTask_00006.SetActive(false);
			}
		}
	}
}
