using UnityEngine;

//This script Create a animation per Frame 
public class AnimationPerFrame : MonoBehaviour
{
	//An arry of all the images frames
	public Texture2D[] images;
	
	//Total Frames in the Animation
	public int TotalFrame;
	
	//Current frame texture that will replace
	private Texture2D currentTexture;
	
	//Frame variable
	private int frame;
	
	//frame Count
	private int frameCount;
	
	//This variable is the trick that will handle the frame rate
	private double animationTime;
	
	//This is a boolean for a splash animation and enable the object
	public bool isSplashAnimation;
	
	//Limit of items per second
	public float frameLimit;
	
	//Time per frame thats will control the animation
	private float timeFPS;
	
	//Since we are rendering the animation when this script starts wont show because the object is disable at start function
	//so IsFirstsequence is a boolean that will enable the object at start function
	private bool isFirstSequence = true;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		//To know how much frame per seconds is doing the computer we can caculate
		timeFPS = 1f/Time.deltaTime;
		
		//Sum up the seconds is taking to the animation time 
		animationTime += 1f/timeFPS;

        //if the animation is the spash one and its the first sequence then us animation
        if (isSplashAnimation && isFirstSequence)
        {

            // The object starts with its renderer hidden, so the splash sequence turns it on once
            // the first frame is drawn.
            gameObject.renderer.enabled = true;

        }
		
		//animate the object
		renderer.material.mainTexture = images[frame];

        // Each frame advances once the summed delta time reaches frameLimit, so frameLimit is
        // seconds per frame; at 0.1 the animation runs ten frames a second.
        if (animationTime >= frameLimit)
        {


            //Add frame
            frame++;

            //isFirst sequence is false and never gonna have the object disable
            isFirstSequence = false;

            //If frame reach the max frames then reset the frame
            if (frame == TotalFrame)
            {
                // TotalFrame must not exceed the length of images, or images[frame] throws before
                // the wrap.
                frame = 0;
            }

            //The animation is reset
            animationTime = 0;

            //This line destroy the gameobject when the splash animation is over
            if (isSplashAnimation && frame == 0)
            {

                // A splash plays its frames once and then removes itself when the index wraps to
                // zero.
                Destroy(gameObject);
            }

        }
		
	}
}
