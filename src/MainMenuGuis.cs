/*
 * Runs the main menu: one full-screen window holding the Play, Credits, More Games and social-link
 * buttons, plus a credits window opened on top of it. The layout uses the same 2048 by 1536
 * reference grid as the gameplay screen, and Update rescales width and height whenever the screen
 * size changes. An ad is shown when the menu starts and again when Credits is opened.
 */
using UnityEngine;

public class MainMenuGuis : MonoBehaviour
{

    /// <summary>
    /// this class manages all the gui action in the main menu
    /// </summary>


    #region Temp Values in class 

    public GUIStyle MainBackground;

    public GUIStyle CreditsBackground;

    public GUIStyle PlayButton;
    public GUIStyle CreditsButton;
    public GUIStyle MoreGamesButton;

    public GUIStyle BackButton;

    public GUIStyle SoundButton;
    public GUIStyle GameCenterButton;
    public GUIStyle FacebookButton;
    public GUIStyle RemoveAdsButton;

    public GUIStyle TwitterButton;
    public GUIStyle RestoreButton;

    /// <summary>
    /// Set by the Credits button and cleared by Back; while it is true the credits window is drawn.
    /// </summary>
    bool isCreditsWindow;



    #endregion



    private float width;
    private float height;
    Vector2 resolution;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(640, 960, true);

        // Example: a 640 by 960 screen gives width 0.3125 and height 0.625, so the Play button at
        // (300, 880) covers 156.25 by 59.375 pixels starting at (93.75, 550).
        width = Screen.width / 2048f;
        height = Screen.height / 1536f;
        resolution = new Vector2(Screen.width, Screen.height);


        Ads.revmob.ShowFullscreen();
        // The banner is shown only when the created banner is an iOS banner; otherwise the cast
        // yields null and nothing is shown.
        RevMobIOSBanner ib = Ads.revmob.CreateBanner() as RevMobIOSBanner;
        if (ib != null)
        {
            ib.Show();
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (Screen.width != resolution.x || Screen.height != resolution.y)
        {
            resolution = new Vector2(Screen.width, Screen.height);

            width = resolution.x / 2048f;
            height = resolution.y / 1536f;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.Quit();
        }


    }

    void OnGUI()
    {
        Rect TempWindow = new Rect(0, 0, Screen.width, Screen.height);
        // The main window is requested on every OnGUI pass, and its function decides whether to
        // also request the credits window.
        TempWindow = GUI.Window(0,
					TempWindow,
				FunctionMainWindow,
					string.Empty,
				MainBackground);


    }
    #region Gui class 


    void FunctionMainWindow(int windowID)
    {

        if (GUI.Button(new Rect(300 * width, 880 * height, 500 * width, 95 * height),
        string.Empty, PlayButton))
        {
            // Opens the gameplay scene, the same one Play Again reloads from the game-over window.
            Application.LoadLevel("Simulation");


            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }

        if (GUI.Button(new Rect(200 * width, 990 * height, 680 * width, 95 * height),
			string.Empty, CreditsButton))
        {
            isCreditsWindow = true;


            Ads.revmob.ShowFullscreen();

            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }

        if (GUI.Button(new Rect(1360 * width, 1255 * height, 250 * width, 110 * height),
		string.Empty, FacebookButton))
        {
            Application.OpenURL("http://www.facebook.com/pages/SampleStudio/000000000000000");
        }
        if (GUI.Button(new Rect(1620 * width, 1255 * height, 250 * width, 110 * height),
		string.Empty, TwitterButton))
        {
            Application.OpenURL("http://www.samplestudio.example/");
        }




        if (isCreditsWindow)
        {
            Rect CreditsRect = new Rect(0, 0, Screen.width, Screen.height);
            CreditsRect = GUI.Window(1, CreditsRect, FunctionCreditsWindow, string.Empty, CreditsBackground);
            // Window 1 is pushed to the front on each pass so the credits cover the main buttons.
            GUI.BringWindowToFront(1);

        }

        if (GUI.Button(new Rect(50 * width, 1100 * height, 1090 * width, 95 * height),
			string.Empty, MoreGamesButton))
        {
            if (!audio.isPlaying)
            {
                audio.Play();
            }

            Application.OpenURL("http://www.samplestudio.example/");
        }
    }




    void FunctionCreditsWindow(int windowID)
    {


        if (GUI.Button(new Rect(900 * width, 1350 * height, 180 * width, 90 * height),
			string.Empty, BackButton))
        {
            if (!audio.isPlaying)
            {
                audio.Play();
            }

            // Back only closes the credits window; the main window is never hidden.
            isCreditsWindow = false;

        }


    }
    #endregion
}
