/*
 * Decides who dies when the ball meets a monster, and removes the monster once the ball is 250
 * units above it.
 */
using UnityEngine;

public class MonsterManager : MonoBehaviour {

	public AudioClip MonsterDie;
	public AudioClip RollUpDie;

	GameObject rollup;
	// Use this for initialization
	void Start () 
	{
		rollup = GameObject.Find("Ball");
		audio.volume = 0.3f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// While the ball stands on a tree stump the monster becomes a trigger, so the ball passes
		// through and OnTriggerEnter destroys the monster instead.
		if(TreeStumpManager.isHitonTreeStump == true)
		{
			collider.isTrigger = true;
		}
		else
		{
			collider.isTrigger = false;
		}
		if(rollup.transform.position.y - transform.position.y > 250)
			{
				Destroy(gameObject);
			}
	
	}

	void OnCollisionEnter(Collision collision)
	{

		if(collision.collider.tag == "Ball")
		{
			if(TreeStumpManager.isHitonTreeStump == false)
			{
				// A ball lower than the monster ends the game; a ball higher than it kills the
				// monster after a one-second delay; an exactly equal y does neither.
				Debug.Log("Hit to monster");
				
				//If hit to monster dead
				if(collision.collider.transform.position.y < transform.position.y)
					{
					
					Time.timeScale  = 0;
					
						audio.clip = RollUpDie;
						audio.volume = 0.5f;
						if(!audio.isPlaying)
						{
							audio.Play();
							audio.loop = false;
						}
					
					GameplayGUIs.isGameOver = true;
					
					}
					
					//Or Kill the monster
					if(collision.collider.transform.position.y > transform.position.y || TreeStumpManager.isHitonTreeStump == true)
					{
						audio.clip = MonsterDie;
						
						
						if(!audio.isPlaying)
						{
							audio.Play();
						}
						Destroy(gameObject,1);
						
					}
			}
		


		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag == "Ball")
		{
			if(TreeStumpManager.isHitonTreeStump == true)
			{
			//destroy the monster or treestump remove it
				Destroy(gameObject);
				Debug.Log("mon die");
			}
		}
	}
}
