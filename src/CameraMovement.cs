/*
 * Makes the camera follow the ball upward, ends the game when the ball falls below the view, and
 * turns new camera height into score and obstacle spawns. Each Update runs the game-over test
 * against the screen's bottom-left corner in world space, then moves or holds the camera, then
 * compares its height with the best seen so far. The static score is also read by GameplayGUIs and
 * raised by CoinsManager.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{

    /// <summary>
    /// this class is about the camera movement folow the rolluo upward 
    /// </summary>
    public static int score;

    private Vector3 ScreenLastPoint;
    public Camera cam;
    public GameObject ball;
    public GameObject TreeStump;
    public GameObject Vortex;

    #region camera folow the rollup

    private float positionDifference;

    private float previousRollUpYaxis;

    /// <summary>
    /// Trails 250 units below the ball's last rising height; if the ball falls past it, the camera
    /// stops following.
    /// </summary>
    private float deadendRollUpYaxis;

    private float MaxCamValue;

    #endregion

    float treeStumpInitScore;

    float VortexInitScore;

    bool isCameraStop;

    int timer;


    public Camera GetCamera()
    {

        return cam;
    }

    void Start()
    {
        Resources.UnloadUnusedAssets();

        previousRollUpYaxis = ball.transform.position.y;

        deadendRollUpYaxis = -67;
        MaxCamValue = cam.transform.position.y;
        score = 0;
        Time.timeScale = 1;

        Application.targetFrameRate = 60;


    }

    void Update()
    {
        //for not get none player is out of the screen 



        #region GET MainCamer WIDTH AND HEIGHT VALUE
        //GET the camera VALUES 
        ScreenLastPoint = cam.ScreenToWorldPoint(new Vector3(0, 0, cam.nearClipPlane));
        #endregion


        //GameOver
        if (ball.gameObject != null)
        {

            // The ball must sink 25 units below the visible bottom edge before the game ends and
            // time freezes.
            if (ball.transform.position.y < ScreenLastPoint.y - 25)
            {

                GameplayGUIs.isGameOver = true;
                Time.timeScale = 0;


            }

        }

        if (ball.gameObject != null)
        {

            #region CAMERA MOVEMENT


            if (ball.transform.position.y > -2 && isCameraStop == false)
            {
                // Lerp with t = 1 returns the ball's position, so the camera's y snaps to the ball
                // while x and z stay fixed.
                cam.transform.position = new Vector3(cam.transform.position.x, Vector3.Lerp(cam.transform.position, ball.transform.position, 1.0f).y, cam.transform.position.z);
            }

            if (ball.transform.position.y > previousRollUpYaxis)
            {
                deadendRollUpYaxis = ball.transform.position.y - 250;
            }
            previousRollUpYaxis = ball.transform.position.y;

            if (ball.transform.position.y < deadendRollUpYaxis)
            {
                isCameraStop = true;
            }

            if (isCameraStop == true)
            {
                Vector3 ScreenMidPoint;
                ScreenMidPoint = cam.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, cam.nearClipPlane));

                // Following resumes once the ball climbs back above mid-screen.
                if (ball.transform.position.y > ScreenMidPoint.y)
                {
                    isCameraStop = false;
                }

            }


            #endregion
        }



        if (cam.transform.position.y > MaxCamValue)
        {
            // Each frame with a new camera height adds 2 to the score and to both counters, so a
            // tree stump spawns every 25000 such frames and a vortex every 10000.
            score += 2;
            treeStumpInitScore += 2;
            VortexInitScore += 2;

            MaxCamValue = cam.transform.position.y;
        }

        if (treeStumpInitScore >= 50000)
        {
            #region Tree Stump

            GameObject Tree = Instantiate(TreeStump, new Vector3(0, ball.transform.position.y + 200, -1), Quaternion.identity) as GameObject;
            Tree.transform.Rotate(90, 180, 0);
            treeStumpInitScore = 0;

            #endregion
        }

        if (VortexInitScore >= 20000)
        {
            #region Vortex

            Instantiate(Vortex, new Vector3(0, ball.transform.position.y + 150, -1), Quaternion.identity);


            VortexInitScore = 0;

            #endregion
        }
    }
}
