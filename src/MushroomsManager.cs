using UnityEngine;


/// <summary>
/// One-way platform: solid only after the ball has been above it, and it plays a jump sound on
/// landing.
/// </summary>
public class MushroomsManager : MonoBehaviour {

	//this boolean is for player stand on mushroom or not
	public  static bool isHitonMushroom;
	
	//GameObject Rollup
	private GameObject Rollup;
	
	//Boolean is about to set colliders enable or disable
	private bool isColliderEnable;
	
	// Use this for initialization
	void Start () 
	{
		//find game object with tag ball
		Rollup = GameObject.Find("Ball");
		
		//this boolean is for player stand on mushroom or not
		isHitonMushroom = false;
	}
	
	/// <summary>
	/// The collider turns on once the ball is more than 17 units above and stays on until the ball
	/// falls below the platform's origin.
	/// </summary>
	void FixedUpdate()
	{
		
		//Get the PLayer's poition
		if(Rollup.transform.position.y > transform.position.y+17)
		{
			//set collider enable
			collider.enabled = true;
			
			
			//and required this
			isColliderEnable = true;
		}//But player is down to platform set collider to false
		else if(isColliderEnable == false)
		{
			// While the ball is below, the collider stays off so it can pass up through.
			collider.enabled = false;
		}
		
		//Get the rollup pos
		
		if(Rollup.transform.position.y < transform.position.y)
		{
			//reset value 
			isColliderEnable = false;
		}
	}
	
	/// <summary>
	/// The static flag is set on the first landing and is reset only in Start, so later landings
	/// make no sound.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		//when rollup hit to platform 
		if(collision.collider.tag == "Ball" && isHitonMushroom == false)
		{
			
			
			//If playre is over the platform while collision then enable to collide
			if(collision.collider.transform.position.y > transform.position.y+10)
			{
				//GameObject Rollup hit
				Rollup = collision.collider.transform.gameObject;
				
				//Player is colliding with the platform 
				isHitonMushroom = true;
				
				
				// and there is a sound fx for jump up because we stand on platform
				audio.Play();
			}
		}
	}
}
