/*
 * Runs the main menu: it keeps the screen awake, reads the 30-entry save file, and draws play,
 * new-game and exit buttons with Unity's immediate-mode GUI. When a new game is requested and the
 * first entry already holds progress, the newGameEnter flag makes OnGUI show a confirmation window
 * instead. The window's ok button overwrites the save file with 30 zeros before loading scene1.
 */
using UnityEngine;
using System.IO;

public class mainMenu_script : MonoBehaviour {
    Rect button_newGame;
    Rect button_Play;
    Rect button_exitGame;

    public GUISkin guiskin_play;
    public GUISkin guiskin_newgame;
    public GUISkin guiskin_exit;
    public GUISkin guiskin_windowNewGame;
    int[] coinsArray;
    bool newGameEnter;
    // Use this for initialization
    void Awake()
    {
        // Keeps the device screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }
	void Start () {
        //read from file how pass game levels
        StreamReader sr = new StreamReader(FileNameSaveGame_script.savegamefilename);
        coinsArray = new int[30];
        for (int i = 0; i < 30; i++)
        {
            // The same parsing as the level-select pages: each line is truncated to int, and
            // missing lines read as 0. Only entry 0 is used here, to decide whether starting anew
            // needs confirmation.
            coinsArray[i] = (int)System.Convert.ToSingle(sr.ReadLine());
        }
        sr.Close();

        //create window newgame size
        guiskin_windowNewGame.button.fontSize = (int)(Screen.height / 7.2f);
        guiskin_windowNewGame.box.fontSize = (Screen.height / 10);
        guiskin_windowNewGame.box.alignment = TextAnchor.MiddleCenter;

        //start menu gui
        button_exitGame.y = Screen.height / 10 * 6;
        button_exitGame.x = Screen.width / 10;
        button_exitGame.height = Screen.height / 10 * 2;
        button_exitGame.width = Screen.width / 10 * 8;

        button_newGame.y = Screen.height / 10 * 3.5f;
        button_newGame.x = Screen.width / 10;
        button_newGame.height = Screen.height / 10 * 2;
        button_newGame.width = Screen.width / 10 * 8;


        button_Play.x = Screen.width / 10;
        button_Play.y = Screen.height / 10;
        button_Play.height = Screen.height / 10 * 2;
        button_Play.width = Screen.width / 10 * 8;
              
        guiskin_exit.button.fontSize = (int)(Screen.height / 10 * 1.8f);
        guiskin_newgame.button.fontSize = (int)(Screen.height / 10 * 1.8f);
        guiskin_play.button.fontSize = (int)(Screen.height / 10 * 1.8f);
    }
	
	void OnGUI () {
        if (!newGameEnter)
        {
            GUI.skin = guiskin_exit;
            if (GUI.Button(button_exitGame, string.Empty))
            {
                Application.Quit();
            }
            GUI.skin = guiskin_play;
            if (GUI.Button(button_Play, string.Empty))
            {
                Application.LoadLevel("LevelSelect");
            }
            GUI.skin = guiskin_newgame;
            if (GUI.Button(button_newGame, string.Empty))
            {
                // With no coins recorded for the first level there is no progress to lose, so
                // scene1 loads without asking.
                if (coinsArray[0] == 0)
                {
                    Application.LoadLevel("scene1");
                }
                else
                {
                    // From the next GUI event the menu is replaced by the confirmation window,
                    // until ok or Cancel clears the flag.
                    newGameEnter = true;
                }
            }
        }
        else
        {
            GUI.skin = guiskin_windowNewGame;
            Rect windowRect = new Rect();
            windowRect.width = Screen.width / 10 * 9f;
            windowRect.height = Screen.height / 10 * 9f;
            windowRect.x = Screen.width / 20;
            windowRect.y = Screen.height / 20;
            // The window rectangle covers 90% of the screen. Controls drawn in windowNewGame are
            // placed relative to this window, not to the screen.
            GUI.Window(0, windowRect, windowNewGame, string.Empty);
        }
	}
    void windowNewGame(int ID)
    {
        if (GUI.Button(new Rect((Screen.width / 18), Screen.height * 0.6f, (Screen.width / 3), (Screen.height / 5)), "ok"))
        {
            // A StreamWriter opened with only a path overwrites the file; the 30 zero lines leave
            // it in the shape that every reader here expects.
            StreamWriter sw = new StreamWriter(FileNameSaveGame_script.savegamefilename);
            for (int i=0;i<30;i++)
            {
                sw.WriteLine(0);
            }
            sw.Close();
            newGameEnter = false;
            Application.LoadLevel("scene1");
        }
        if (GUI.Button(new Rect((Screen.width / 2), Screen.height * 0.6f, (Screen.width / 3), (Screen.height / 5)), "Cancel"))
        {
            newGameEnter = false;
        }
        GUI.Box(new Rect(Screen.width / 18, Screen.height / 10, Screen.width / 1.3f, Screen.height / 2), "all game data progress\n will be lost.\nAre you sure?");
    }
}
