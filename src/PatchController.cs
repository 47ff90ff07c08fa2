/*
 * Builds an endless upward level around a physics object. Entering a trigger named NorthBorder
 * only sets a flag and stores that border; the next FixedUpdate copies the current patch 1272
 * units higher, names it with the next number, sets up its killer flippers, spawns one enemy above
 * the border, then disables that border's collider so it fires once. Each FixedUpdate also pushes
 * the object upward while the static mushroom or tree stump hit flags are set.
 */
using UnityEngine;

public class PatchController : MonoBehaviour {
	
	private bool isStartGame = false;
	private bool isNorthBorder = false;
	private int PatchNumber;
	public int KillerFlipperpPatch;
	private GameObject CurrentPatch;
	
	public GameObject BadarMonster;//Enemy ball 1
	public GameObject FlatorMonster;//Enemy ball 2
	public GameObject GoushMonster;//Enemy ball 3
	public GameObject UglorMonster;//Enemy ball 4
	
	private GameObject MonsterToSpawn;
	private GameObject Monster;	
	
	private GameObject PatchCollider;
	
	private float OffSetDistance;
	private float MonsterCount;
	private int MonsterType;
	private float TimeHitonMushroom;
	private float TimeHitonTreeStump;
	private float timeFPS;
	
	// Use this for initialization
	void Start () {
		PatchNumber = 1;
		collider.enabled = true;
	}
	
	void FixedUpdate () {
		// Inverse of the step length, so adding 1/timeFPS later adds Time.deltaTime; a 0.02 s step
		// gives 50.
		timeFPS = 1/Time.deltaTime;
		
		if(this.gameObject !=null)
		OnReboundObjectsHit();//fun after Hit mushroom or stump 
			
		if(isNorthBorder == true){
			// First crossing copies Patch1 to Patch2; the second destroys Patch1, finds Patch2 and
			// makes Patch3.
			if(PatchNumber > 1)
			Destroy(CurrentPatch);
			
			CurrentPatch = GameObject.Find("Patch" + PatchNumber);
			PatchNumber++;
	
			GameObject newpatch = Instantiate(CurrentPatch,
				new Vector3(CurrentPatch.transform.position.x,
							CurrentPatch.transform.position.y + 1272,
							CurrentPatch.transform.position.z),
				Quaternion.identity) as GameObject;
			newpatch.name = "Patch" + PatchNumber;
			
			SelectKillerFlipper(newpatch );
			
			SpawnMonsters(PatchCollider.transform.position.y, newpatch );
			PatchCollider.collider.enabled = false;		
			isNorthBorder = false;
		}
	
	}
	void OnGUI() {
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.collider.name == "NorthBorder") {
			Debug.Log(other.collider.name);
			isNorthBorder = true;
			PatchCollider = other.gameObject;
		}
	}
	
	void SelectKillerFlipper(GameObject newpatch){
		// PatchNumber was already increased, so this compares against the new copy's number.
		if(PatchNumber == KillerFlipperpPatch){
			// The int overload excludes the maximum, giving 1 to 8, one per child.
			int FlipperNumber = Random.Range(1, 9);
			for (int i = 1; i <= 8; i++) {
				if(i == FlipperNumber)
					newpatch.transform.FindChild("KillerFlipper"+ FlipperNumber).gameObject.active = true;
				else
					newpatch.transform.FindChild("KillerFlipper"+ i).gameObject.SetActiveRecursively(false);
			}
		}
		else{
			for (int i = 1; i <= 8; i++) {
				newpatch.transform.FindChild("KillerFlipper"+ i).gameObject.SetActiveRecursively(false);
			}
		}
	}
	void SpawnMonsters(float yAxis, GameObject _NewPatch){
		// Both arguments are ints, so the offset is a whole number from 272 to 571.
		OffSetDistance = Random.Range( 272, 572 );
		MonsterCount = 1;
		SelectMonster();
		// MonsterCount was just set to 1, so this branch always runs.
		if(MonsterCount == 1){
			int horzAxis = Random.Range(-20,20);
			Monster = Instantiate(MonsterToSpawn,
				new Vector3(horzAxis,
					yAxis+OffSetDistance,
					-1),
				Quaternion.identity) as GameObject;
		}
	}
	void SelectMonster(){
		// Gives 1 to 8; each monster owns two values, so each has a one-in-four chance.
		MonsterType = Random.Range(1,9);
		Debug.Log(MonsterType);
		switch(MonsterType){
		case 1:
				MonsterToSpawn = BadarMonster;
			break;
		case 2:
				MonsterToSpawn = BadarMonster;
			break;
		case 3:
				MonsterToSpawn = FlatorMonster;
			break;
		case 4:
				MonsterToSpawn = FlatorMonster;
			break;
		case 5:
				MonsterToSpawn = GoushMonster;
			break;
		case 6:
				MonsterToSpawn = GoushMonster;
			break;
		case 7:
				MonsterToSpawn = UglorMonster;
			break;	
		case 8:
				MonsterToSpawn = UglorMonster;
			break;
		}
	}
	void OnReboundObjectsHit (){
			
		if(MushroomsManager.isHitonMushroom){
			this.transform.rigidbody.AddForce(0,
					10000*Time.deltaTime,0.0f);
			// Sums elapsed seconds; the mushroom push lasts half a second and the stump push below
			// two seconds.
			TimeHitonMushroom = TimeHitonMushroom + 1 / timeFPS;
			if(TimeHitonMushroom >= 0.5f)
			{
				TimeHitonMushroom =0;
				MushroomsManager.isHitonMushroom = false;
			}
		}
		if(TreeStumpManager.isHitonTreeStump){
			this.transform.rigidbody.AddForce(0,
					20000*Time.deltaTime,0.0f);
			TimeHitonTreeStump = TimeHitonTreeStump + 1 / timeFPS;
			if(TimeHitonTreeStump >= 2)
			{
				TimeHitonTreeStump = 0;
				TreeStumpManager.isHitonTreeStump = false;
			}
		}
	}
}
