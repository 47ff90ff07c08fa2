/*
 * Kills the ball on contact unless it stands on a tree stump, freezing time, playing the death
 * clip and raising the game-over flag; objects tagged Vortex also remove themselves once the ball
 * is 250 units above them.
 */
using UnityEngine;

public class KillerManager : MonoBehaviour {


	public AudioClip RollUpDie;

	GameObject rollup;
	// Use this for initialization
	void Start () {

		rollup = GameObject.Find("Ball");
	}
	
	// Update is called once per frame
	void Update () {

		//kill the vortex
		if (gameObject.tag == "Vortex")
		{
			if (rollup.transform.position.y - transform.position.y > 250)
			{
				Destroy(gameObject);


			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.gameObject.tag == "Ball")
		{
			if (TreeStumpManager.isHitonTreeStump == false)
			{

				audio.clip = RollUpDie;
				
				if(!audio.isPlaying)
				{
					audio.Play();
				}
				
				audio.volume = 0.3f;
				
				audio.loop = false;
				
				Time.timeScale = 0;
				
				Destroy(gameObject,1);
				
				GameplayGUIs.isGameOver = true;
			}

		}


	}


}
