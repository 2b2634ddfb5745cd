/*
 * Draws the first level-select screen, for levels 1 to 10, with Unity's immediate-mode GUI and
 * unlocks each level by the player's total coin count. Start reads 30 integer entries from the
 * save file named by FileNameSaveGame_script.savegamefilename into coinsArray, sums them into
 * CoinCount, and sizes the GUI skins to the screen. OnGUI then runs for each GUI event and draws
 * every level button with an unlocked or locked skin, a label beneath it, and next and back
 * buttons. A click on an unlocked level hands its scene name to Loading_script and switches to
 * LoadingScene. Start must run before OnGUI, because every layout value and coin figure comes from
 * it.
 */
using UnityEngine;
using System.IO;

public class loadGameScript : MonoBehaviour {
    public GUIStyle myguistyle;
    Rect noaccsesButtonRect;
    public GUISkin guiskin1;
    public GUISkin guiskin2;
    public GUISkin guiskin3;
    public GUISkin nextgui;
    public GUISkin backgui;
    private int fontSize;
    /// <summary>
    /// access holds the lock result for only the level being drawn at that moment; OnGUI reassigns
    /// it before each gated button, so nothing carries over from one level to the next.
    /// </summary>
    bool access;
    /// <summary>
    /// Layout units: the screen is treated as a 16-column by 10-row grid, and every rectangle and
    /// font size below is a multiple of these two values.
    /// </summary>
    float spaceSizeWidth;
    float spaceSizeHeight;
    /// <summary>
    /// Sum of all 30 save entries, not just the ten levels on this page; the unlock thresholds
    /// compare against this one value.
    /// </summary>
    int CoinCount;
    /// <summary>
    /// One value per save-file line, indexed from 0; entries 0 to 9 feed this page's labels.
    /// </summary>
    int[] coinsArray;
	// Use this for initialization
	void Start () {
        // GUIStyle is a reference type, so guiskin3's label becomes the same object as myguistyle,
        // and the font changes below apply to both.
        guiskin3.label = myguistyle;

        // Screen.width / 16 is integer division done before the float assignment, so the fraction
        // is dropped: a 1000-pixel-wide screen gives 62, not 62.5.
        spaceSizeWidth = (Screen.width) / 16;
        spaceSizeHeight = (Screen.height) / 10;
        
        // Button text is 1.2 columns tall; on a 1280-wide screen, 80 * 1.2 = 96. These lines
        // change the skin objects themselves, so anything else using the same skins gets the new
        // sizes.
        guiskin1.button.fontSize = (int)(spaceSizeWidth * 1.2f);
        guiskin2.button.fontSize = (int)(spaceSizeWidth * 1.2f);
        guiskin3.label.fontSize = (int)(spaceSizeWidth * 0.5f);
        guiskin3.label.alignment = TextAnchor.MiddleCenter;
        backgui.box.alignment = TextAnchor.MiddleCenter;
        // The total-coins box scales with row height instead: a 720-high screen gives 72 / 2.2 =
        // 32.7, truncated to 32.
        backgui.box.fontSize = (int)(spaceSizeHeight / 2.2f);
        // The save file has to exist; the constructor throws if it cannot be opened.
        StreamReader sr = new System.IO.StreamReader(FileNameSaveGame_script.savegamefilename);
        coinsArray = new int[30];
        CoinCount = 0;
        for (int i = 0; i < 30; i++) {
            // Each line is parsed as a float and truncated, so "12.9" becomes 12. ReadLine returns
            // null past the end of the file and Convert.ToSingle turns null into 0, so a short
            // file yields zeros for the missing entries; a non-numeric line throws
            // FormatException.
            coinsArray[i] = (int)System.Convert.ToSingle(sr.ReadLine());
            CoinCount += coinsArray[i];
        }
        sr.Close();
                
    }
	
	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, so every rectangle and lock
	/// state is recomputed on each call from the fields set in Start. Each level block picks a
	/// skin, draws the button, then switches to guiskin3 for the label beneath it.
	/// </summary>
	void OnGUI () {
        GUI.skin = guiskin1;

        // Level 1 has no threshold: it is drawn with guiskin1 and is always playable. Every level
        // button is a square two rows tall.
        Rect menuButtonRect = new Rect();
        float playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect.width = playbuttonrectsize1;
        menuButtonRect.height = playbuttonrectsize1;

        menuButtonRect.x = spaceSizeWidth * 1;
        menuButtonRect.y = spaceSizeHeight * 1.5f;

        if (GUI.Button(menuButtonRect, "1"))
        {
            // The scene name is handed to Loading_script first and LoadingScene is loaded after,
            // so the name is already set when the loading scene starts.
            Loading_script.setasyncLevelName("scene1.1");
            Application.LoadLevel("LoadingScene");
        }


        GUI.skin = guiskin3;

        // The label's top is the button's yMax, so it sits directly under the button and shows
        // that level's save entry out of 50.
        GUI.Label(new Rect(menuButtonRect.xMin, menuButtonRect.yMax, spaceSizeHeight * 2, spaceSizeHeight * 0.5f), coinsArray[0].ToString() + "/50");

        // Thresholds rise level by level (30, 80, 130 up to 430); a level unlocks once CoinCount
        // reaches its value. The skin chosen here styles only the next button.
        if (CoinCount >= 30)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect1 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect1.width = playbuttonrectsize1;
        menuButtonRect1.height = playbuttonrectsize1;

        menuButtonRect1.x = spaceSizeWidth * 7;
        menuButtonRect1.y = spaceSizeHeight * 1f;
        // GUI.Button is evaluated before access, so a locked button is still drawn, in guiskin2;
        // with the operands swapped, a locked button would not be drawn at all. A click on a
        // locked button does nothing.
        if (GUI.Button(menuButtonRect1, "2") && access)
        {
            Loading_script.setasyncLevelName("scene2");
            Application.LoadLevel("LoadingScene");
        }

        GUI.skin = guiskin3;
        Rect itemrect = new Rect();
        itemrect.x = menuButtonRect1.xMin;
        itemrect.y = menuButtonRect1.yMax;
        itemrect.width = spaceSizeHeight * 2;
        itemrect.height = spaceSizeHeight * 0.5f;
        // A locked level shows the coin total it needs in place of its own coins. Example:
        // CoinCount 85 unlocks levels 2 and 3 (30 and 80), and level 4's label reads "130".
        if (access)
        {

            GUI.Label(itemrect, coinsArray[1].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect, "30");
        }

        if (CoinCount >= 80)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect2 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect2.width = playbuttonrectsize1;
        menuButtonRect2.height = playbuttonrectsize1;

        // Buttons follow a three-then-two pattern: columns 1, 7, 13 on one band and 4, 10 on the
        // next, repeated lower down for levels 6 to 10.
        menuButtonRect2.x = spaceSizeWidth * 13;
        menuButtonRect2.y = spaceSizeHeight * 1.5f;
        if (GUI.Button(menuButtonRect2, "3") && access)
        {
            Loading_script.setasyncLevelName("scene3");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect1 = new Rect();
        itemrect1.x = menuButtonRect2.xMin;
        itemrect1.y = menuButtonRect2.yMax;
        itemrect1.width = spaceSizeHeight * 2;
        itemrect1.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect1, coinsArray[2].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect1, "80");
        }

        if (CoinCount >= 130)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect3 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect3.width = playbuttonrectsize1;
        menuButtonRect3.height = playbuttonrectsize1;

        menuButtonRect3.x = spaceSizeWidth * 4;
        menuButtonRect3.y = spaceSizeHeight * 3;
        if (GUI.Button(menuButtonRect3, "4") && access)
        {
            Loading_script.setasyncLevelName("scene4");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect2 = new Rect();
        itemrect2.x = menuButtonRect3.xMin;
        itemrect2.y = menuButtonRect3.yMax;
        itemrect2.width = spaceSizeHeight * 2;
        itemrect2.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect2, coinsArray[3].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect2, "130");
        }

        if (CoinCount >= 180)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect4 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect4.width = playbuttonrectsize1;
        menuButtonRect4.height = playbuttonrectsize1;
        menuButtonRect4.x = spaceSizeWidth * 10;
        menuButtonRect4.y = spaceSizeHeight * 3;
        if (GUI.Button(menuButtonRect4, "5") && access)
        {
            Loading_script.setasyncLevelName("scene5");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect3 = new Rect();
        itemrect3.x = menuButtonRect4.xMin;
        itemrect3.y = menuButtonRect4.yMax;
        itemrect3.width = spaceSizeHeight * 2;
        itemrect3.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect3, coinsArray[4].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect3, "180");
        }

        if (CoinCount >= 240)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect5 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect5.width = playbuttonrectsize1;
        menuButtonRect5.height = playbuttonrectsize1;

        menuButtonRect5.x = spaceSizeWidth * 1;
        menuButtonRect5.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect5, "6") && access)
        {
            Loading_script.setasyncLevelName("scene6");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect4 = new Rect();
        itemrect4.x = menuButtonRect5.xMin;
        itemrect4.y = menuButtonRect5.yMax;
        itemrect4.width = spaceSizeHeight * 2;
        itemrect4.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect4, coinsArray[5].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect4, "240");
        }

        if (CoinCount >= 290)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect6 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect6.width = playbuttonrectsize1;
        menuButtonRect6.height = playbuttonrectsize1;
        menuButtonRect6.x = spaceSizeWidth * 7;
        menuButtonRect6.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect6, "7") && access)
        {
            Loading_script.setasyncLevelName("scene7");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect5 = new Rect();
        itemrect5.x = menuButtonRect6.xMin;
        itemrect5.y = menuButtonRect6.yMax;
        itemrect5.width = spaceSizeHeight * 2;
        itemrect5.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect5, coinsArray[6].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect5, "290");
        }

        // Each threshold appears twice, once in the comparison and once as the locked label text,
        // and the two must match; steps are not uniform, with 290 to 335 and 335 to 380 being 45.
        if (CoinCount >= 335)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect7 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect7.width = playbuttonrectsize1;
        menuButtonRect7.height = playbuttonrectsize1;

        menuButtonRect7.x = spaceSizeWidth * 13;
        menuButtonRect7.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect7, "8") && access)
        {
            Loading_script.setasyncLevelName("scene8");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect6 = new Rect();
        itemrect6.x = menuButtonRect7.xMin;
        itemrect6.y = menuButtonRect7.yMax;
        itemrect6.width = spaceSizeHeight * 2;
        itemrect6.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect6, coinsArray[7].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect6, "335");
        }

        if (CoinCount >= 380)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect8 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect8.width = playbuttonrectsize1;
        menuButtonRect8.height = playbuttonrectsize1;

        menuButtonRect8.x = spaceSizeWidth * 4;
        menuButtonRect8.y = spaceSizeHeight * 6f;
        if (GUI.Button(menuButtonRect8, "9") && access)
        {
            Loading_script.setasyncLevelName("scene9");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect7 = new Rect();
        itemrect7.x = menuButtonRect8.xMin;
        itemrect7.y = menuButtonRect8.yMax;
        itemrect7.width = spaceSizeHeight * 2;
        itemrect7.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect7, coinsArray[8].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect7, "380");
        }

        if (CoinCount >= 430)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect9 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect9.width = playbuttonrectsize1;
        menuButtonRect9.height = playbuttonrectsize1;
        menuButtonRect9.x = spaceSizeWidth * 10;
        menuButtonRect9.y = spaceSizeHeight * 6f;
        if (GUI.Button(menuButtonRect9, "10") && access)
        {
            Loading_script.setasyncLevelName("scene10");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect8 = new Rect();
        itemrect8.x = menuButtonRect9.xMin;
        itemrect8.y = menuButtonRect9.yMax;
        itemrect8.width = spaceSizeHeight * 2;
        itemrect8.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect8, coinsArray[9].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect8, "430");
        }

        // The next and back buttons carry blank text, so their look comes entirely from nextgui
        // and backgui.
        GUI.skin = nextgui;
        Rect nextButtonRect = new Rect();
        nextButtonRect.height = spaceSizeHeight * 2;
        nextButtonRect.width = spaceSizeHeight * 2;
        // Subtracting the button's own width from Screen.width puts it flush with the right edge,
        // in the bottom strip from row 8 down.
        nextButtonRect.x = Screen.width - spaceSizeHeight * 2;
        nextButtonRect.y = spaceSizeHeight * 8;
        if (GUI.Button(nextButtonRect, " "))
        {
            // The page switch loads LevelSelect1 directly, without going through the loading
            // scene.
            Application.LoadLevel("LevelSelect1");
        }

        GUI.skin = backgui;
        Rect backButtonRect = new Rect();
        backButtonRect.height = spaceSizeHeight * 2;
        backButtonRect.width = spaceSizeHeight * 2;
        backButtonRect.x = 0;
        backButtonRect.y = spaceSizeHeight * 8;
        if (GUI.Button(backButtonRect, " "))
        {
            Application.LoadLevel("mainMenu");
        }

        // backgui is set again so the box gets the centred text and row-based font size given to
        // backgui.box in Start.
        GUI.skin = backgui;
        // The box spans four columns near the top-left corner, inset a third of a column and a
        // third of a row from the edges.
        GUI.Box(new Rect(spaceSizeWidth / 3, spaceSizeHeight / 3, spaceSizeWidth * 4, spaceSizeHeight / 1.2f), "totall coins=" + CoinCount.ToString());
    }
}
