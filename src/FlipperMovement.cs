using UnityEngine;

/// <summary>
/// Lets the ball pass up through a flipper from below and makes it solid once the ball is above.
/// </summary>
public class FlipperMovement : MonoBehaviour 
{
	/// <summary>
	/// this script allows rollup to pass throgh the flippers at the initial condition
	/// </summary>
	private GameObject Rollup;
	
	private bool isAboveFlipper;
	// Use this for initialization
	void Start () 
	{
		Rollup = GameObject.FindWithTag("Ball");
	}
	
	
	void FixedUpdate()
	{
		
		RollUpOverFlippers();
	}
	/// <summary>
	/// Rollups the over flippers.
	/// </summary>
	void RollUpOverFlippers()
	{
		//get the begining pos of rollup
		
		if(Rollup.transform.position.y < transform.position.y)
		{
			// Collision is ignored while the ball is below the flipper.
			Physics.IgnoreCollision(Rollup.collider,gameObject.collider,true);
			
			if(isAboveFlipper == true)
			{
				isAboveFlipper = false;
			}
		}
		else if(isAboveFlipper == false)
		{
			// isAboveFlipper guards this so collisions are turned back on once per crossing, not
			// every physics step.
			Physics.IgnoreCollision(Rollup.collider,gameObject.collider,false);
			isAboveFlipper = true;
			
		}
				
	}
}
