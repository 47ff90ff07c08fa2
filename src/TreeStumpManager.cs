using UnityEngine;

/// <summary>
/// One-way power-up platform; landing on it sets a static flag that makes monsters and killers
/// harmless.
/// </summary>
public class TreeStumpManager : MonoBehaviour
{

	//this boolean is for player stand on treestump or not
	public static bool isHitonTreeStump;

	//GameObject Rollup
	private GameObject Rollup;

	//Boolean is about to set colliders enable or disable
	private bool isColliderEnable;

	// Use this for initialization
	void Start()
	{
		//find game object with tag ball
		Rollup = GameObject.Find("Ball");

		//this boolean is for player stand on treestump or not
		isHitonTreeStump = false;
	}

	/// <summary>
	/// Same one-way rule as the mushrooms: solid from 17 units above until the ball drops below the
	/// origin.
	/// </summary>
	void FixedUpdate()
	{

		//Get the PLayer's poition
		if (Rollup.transform.position.y > transform.position.y + 17)
		{
			//set collider enable
			collider.enabled = true;


			//and required this
			isColliderEnable = true;
		}//But player is down to platform set collider to false
		else if (isColliderEnable == false)
		{
			// Disabled while the ball is under the stump so it can rise through.
			collider.enabled = false;
		}

		//Get the rollup pos

		if (Rollup.transform.position.y < transform.position.y)
		{
			//reset value 
			isColliderEnable = false;
		}
	}

	/// <summary>
	/// isHitonTreeStump is only ever reset in Start, so once landed on, protection lasts until a
	/// stump's Start runs again.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		//when rollup hit to platform 
		if (collision.collider.tag == "Ball" && isHitonTreeStump != true)
		{


			//If playre is over the platform while collision then enable to collide
			if (collision.collider.transform.position.y > transform.position.y + 15)
			{
				//GameObject Rollup hit
				Rollup = collision.collider.transform.gameObject;

				//Player is colliding with the platform 
				isHitonTreeStump = true;


				// and there is a sound fx for jump up because we stand on platform
				audio.Play();
			}
		}
	}
}
