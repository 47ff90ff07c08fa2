/*
 * Draws the in-game HUD and the pause and game-over windows, and keeps the on-screen score in step
 * with CameraMovement.score. Button rectangles are laid out on a 2048 by 1536 reference grid and
 * multiplied by width and height, which Update recomputes whenever the screen size changes.
 * Pausing sets timeScale to 0 and pauses all audio, and every button that leaves the pause or
 * game-over window restores both. The game-over window appears once another script sets the static
 * isGameOver.
 */
using UnityEngine;

public class GameplayGUIs : MonoBehaviour
{

    /// <summary>
    /// this class is about the game scene gui action 
    /// </summary>

    #region Game temp Values and style gui

    public Texture2D PauseLabel;

    public Texture2D GameoverLabel;

    public Texture2D YourScoreLabel;
    public Texture2D HighScoreLabel;

    public GUIStyle PauseButton;
    public GUIStyle PauseBackground;

    public GUIStyle GameoverBackground;
    public GUIStyle BackButton;
    public GUIStyle MenuButton;
    public GUIStyle ResumeButton;
    public GUIStyle PlayAgainButton;
    public GUIStyle GameoverMenuButton;

    public GUIStyle GameoverScoreStyle;

    bool isPauseWindow;

    bool SubmitScore;

    /// <summary>
    /// Static so the scripts that kill the ball can raise it; reset in Start because static values
    /// survive scene loads.
    /// </summary>
    public static bool isGameOver;


    #endregion

    private float width;
    private float height;
    Vector2 resolution;

    // Use this for initialization
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(640, 960, true);

        // Example: on a 640 by 960 screen this gives width 0.3125 and height 0.625, so the pause
        // button at (1600, 30) lands at (500, 18.75) pixels with a size of 56.25 by 56.25.
        width = Screen.width / 2048f;
        height = Screen.height / 1536f;
        resolution = new Vector2(Screen.width, Screen.height);

        isGameOver = false;
        SubmitScore = false;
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

        // Escape, the Android back key, quits outright rather than pausing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.Quit();
        }

        //show score 
        guiText.text = System.Convert.ToString(CameraMovement.score);

    }

    void OnGUI()
    {



        if (GUI.Button(new Rect(1600 * width, 30 * height, 180 * width, 90 * height),
									string.Empty, PauseButton))
        {

            // The click sound starts only if the source is idle, so rapid clicks do not restart
            // it.
            if (!audio.isPlaying)
            {
                audio.Play();
            }
            Time.timeScale = 0;

            isPauseWindow = true;

            AudioListener.pause = true;

            // Pausing also shows a fullscreen ad; the banner is shown only when the created banner
            // is an iOS banner, because the as cast yields null otherwise.
            Ads.revmob.ShowFullscreen();
            RevMobIOSBanner ib = Ads.revmob.CreateBanner() as RevMobIOSBanner;
            if (ib != null)
            {
                ib.Show();
            }

        }


        if (isPauseWindow == true)
        {
            Rect TempWindow = new Rect(0, 0, Screen.width, Screen.height);

            // The pause window has id 0 and the game-over window id 1, so both can be open at once.
            TempWindow = GUI.Window(0, TempWindow,
                    FunctionPauseWindow,
                    string.Empty,
                    PauseBackground);

        }

        if (isGameOver == true)
        {
            Rect TempWindow = new Rect(0, 0, Screen.width, Screen.height);

            TempWindow = GUI.Window(1, TempWindow,
                    FunctionGameOverWindow,
                    string.Empty,
                    GameoverBackground);
        }
    }


    #region GUI Actions


    void FunctionPauseWindow(int windowID)
    {

        GUI.Label(new Rect(580 * width, 100 * height, 900 * width, 290 * height), PauseLabel);

        if (GUI.Button(new Rect(725 * width, 850 * height, 600 * width, 90 * height),
															string.Empty, MenuButton))
        {
            SubmitScore = false;

            if (!audio.isPlaying)
            {
                audio.Play();
            }


            // Audio pause and time scale are cleared before loading the menu, as Play Again does.
            AudioListener.pause = false;
            Time.timeScale = 1;
            Application.LoadLevel("MainMenu");

        }

        if (GUI.Button(new Rect(730 * width, 650 * height, 600 * width, 90 * height),
															string.Empty, ResumeButton))
        {

            if (!audio.isPlaying)
            {
                audio.Play();
            }

            // Resume clears the flag so OnGUI stops drawing window 0, then restores time and
            // audio.
            isPauseWindow = false;

            Time.timeScale = 1;

            AudioListener.pause = false;
        }
    }
    void FunctionGameOverWindow(int windowID)
    {
        //show all the buttons
        if (GUI.Button(new Rect(520 * width, 800 * height, 1030 * width, 120 * height),
															string.Empty, PlayAgainButton))
        {
            if (!audio.isPlaying)
            {
                audio.Play();
            }

            // timeScale and AudioListener.pause are global and persist across scene loads, so both
            // are restored before the level loads.
            isGameOver = false;
            SubmitScore = false;
            AudioListener.pause = false;
            Time.timeScale = 1;
            Application.LoadLevel("Simulation");
        }

        if (GUI.Button(new Rect(520 * width, 950 * height, 1030 * width, 120 * height),
															string.Empty, GameoverMenuButton))
        {
            if (!audio.isPlaying)
            {
                audio.Play();
            }

            SubmitScore = false;
            isGameOver = false;
            AudioListener.pause = false;
            Time.timeScale = 1;
            Application.LoadLevel("MainMenu");
        }

        //show labels
        GUI.Label(new Rect(410 * width, 50 * height, 1200 * width, 590 * height), GameoverLabel);

        GUI.Label(new Rect(50 * width, 400 * height, 1300 * width, 290 * height), YourScoreLabel);
        // A button is used here only to draw the score text in GameoverScoreStyle; its click
        // result is ignored.
        GUI.Button(new Rect(1210 * width, 435 * height, 1200 * width, 590 * height),
        System.Convert.ToString(CameraMovement.score), GameoverScoreStyle);
    }
    #endregion

}
