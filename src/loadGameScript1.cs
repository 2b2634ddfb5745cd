/*
 * Draws the second level-select screen, for levels 11 to 20, with the same save-file reading and
 * coin-threshold unlocking as the first page. Start loads 30 integer entries from the file named
 * by FileNameSaveGame_script.savegamefilename, sums them into CoinCount, and sizes the GUI skins
 * from the screen dimensions. OnGUI, run for each GUI event, compares CoinCount against a rising
 * threshold before every level button, picks guiskin1 or guiskin2 and records the result in
 * access. Clicking an unlocked level passes its scene name to Loading_script and loads
 * LoadingScene; a back button returns to LevelSelect.
 */
using UnityEngine;
using System.IO;

public class loadGameScript1 : MonoBehaviour {
    public GUIStyle myguistyle;
    Rect noaccsesButtonRect;
    public GUISkin guiskin1;
    public GUISkin guiskin2;
    public GUISkin guiskin3;
    public GUISkin nextgui;
    public GUISkin backgui;
    private int fontSize;
    /// <summary>
    /// Overwritten before every level button, so it reflects only the level being drawn at that
    /// moment.
    /// </summary>
    bool access;
    float spaceSizeWidth;
    /// <summary>
    /// Grid units: a sixteenth of the width and a tenth of the height, both after integer division;
    /// a 720-high screen gives a row of 72, and the buttons, labels and back button are all sized
    /// from them.
    /// </summary>
    float spaceSizeHeight;
    /// <summary>
    /// Total across all 30 save entries; levels 11 to 20 unlock when it reaches 465, 515, 570, 630,
    /// 680, 740, 795, 845, 895 and 945 respectively.
    /// </summary>
    int CoinCount;
    int[] coinsArray;
	// Use this for initialization
	void Start () {
        // Because GUIStyle is a class, guiskin3's label and myguistyle become one object, and the
        // font size and alignment set below change both.
        guiskin3.label = myguistyle;

        // Integer division before the assignment: a 1920-wide screen gives 120, while 1366 / 16
        // gives 85 and drops the remainder.
        spaceSizeWidth = (Screen.width) / 16;
        spaceSizeHeight = (Screen.height) / 10;

        // Level buttons use text 1.2 columns tall (120 * 1.2 = 144 on a 1920-wide screen) in both
        // the unlocked and the locked skin.
        guiskin1.button.fontSize = (int)(spaceSizeWidth * 1.2f);
        guiskin2.button.fontSize = (int)(spaceSizeWidth * 1.2f);
        // Labels are half a column tall, 60 on a 1920-wide screen, centred in their rectangles.
        guiskin3.label.fontSize = (int)(spaceSizeWidth * 0.5f);
        guiskin3.label.alignment = TextAnchor.MiddleCenter;
        backgui.box.alignment = TextAnchor.MiddleCenter;
        backgui.box.fontSize = (int)(spaceSizeHeight / 2.2f);
        // Throws if the save file cannot be opened.
        StreamReader sr = new System.IO.StreamReader(FileNameSaveGame_script.savegamefilename);
        coinsArray = new int[30];
        CoinCount = 0;
        for (int i = 0; i < 30; i++)
        {
            // Each line is read as a float and truncated to int; lines missing at the end of the
            // file read as null, which Convert.ToSingle turns into 0, while non-numeric text
            // throws FormatException.
            coinsArray[i] = (int)System.Convert.ToSingle(sr.ReadLine());
            CoinCount += coinsArray[i];
        }

        sr.Close();
    }
	
	/// <summary>
	/// Unlike level 1 on the first page, level 11 is gated too, so the method opens with a
	/// threshold check. Each block picks a skin and sets access from CoinCount, draws the button,
	/// then switches to guiskin3 to draw the label under it.
	/// </summary>
	void OnGUI () {
        // Example: CoinCount 520 passes 465 and 515, so levels 11 and 12 are playable, and level
        // 13's label reads "570".
        if (CoinCount >= 465)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }

        Rect menuButtonRect10 = new Rect();
        float playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect10.width = playbuttonrectsize1;
        menuButtonRect10.height = playbuttonrectsize1;

        menuButtonRect10.x = spaceSizeWidth * 1;
        menuButtonRect10.y = spaceSizeHeight * 1.5f;
        // The button is drawn before access is tested, so a locked level is still shown in
        // guiskin2; the click is only acted on when access is true.
        if (GUI.Button(menuButtonRect10, "11") && access)
        {
            // The target scene name is set on Loading_script before LoadingScene is loaded, so it
            // is in place when that scene starts.
            Loading_script.setasyncLevelName("scene11");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect9 = new Rect();
        itemrect9.x = menuButtonRect10.xMin;
        itemrect9.y = menuButtonRect10.yMax;
        itemrect9.width = spaceSizeHeight * 2;
        itemrect9.height = spaceSizeHeight * 0.5f;
        // An unlocked level shows its own coins out of 50; a locked one shows the total it needs.
        if (access)
        {

            // Index 10 is level 11: level n reads coinsArray[n - 1].
            GUI.Label(itemrect9, coinsArray[10].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect9, "465");
        }

        if (CoinCount >= 515)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect11 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect11.width = playbuttonrectsize1;
        menuButtonRect11.height = playbuttonrectsize1;

        // Positions repeat the first page's grid (columns 1, 7, 13, then 4, 10), so both pages
        // share a layout.
        menuButtonRect11.x = spaceSizeWidth * 7;
        menuButtonRect11.y = spaceSizeHeight * 1f;
        if (GUI.Button(menuButtonRect11, "12") && access)
        {
            Loading_script.setasyncLevelName("scene12");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect10 = new Rect();
        itemrect10.x = menuButtonRect11.xMin;
        itemrect10.y = menuButtonRect11.yMax;
        itemrect10.width = spaceSizeHeight * 2;
        itemrect10.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect10, coinsArray[11].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect10, "515");
        }

        if (CoinCount >= 570)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect12 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect12.width = playbuttonrectsize1;
        menuButtonRect12.height = playbuttonrectsize1;

        menuButtonRect12.x = spaceSizeWidth * 13;
        menuButtonRect12.y = spaceSizeHeight * 1.5f;
        if (GUI.Button(menuButtonRect12, "13") && access)
        {
            Loading_script.setasyncLevelName("scene13");
            Application.LoadLevel("LoadingScene");
        }

        GUI.skin = guiskin3;

        Rect itemrect11 = new Rect();
        itemrect11.x = menuButtonRect12.xMin;
        itemrect11.y = menuButtonRect12.yMax;
        itemrect11.width = spaceSizeHeight * 2;
        itemrect11.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect11, coinsArray[12].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect11, "570");
        }

        // Each threshold is written twice, in the comparison and as the locked label text, and the
        // two must be kept equal; steps here vary between 50 and 60 coins.
        if (CoinCount >= 630)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }




        Rect menuButtonRect13 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect13.width = playbuttonrectsize1;
        menuButtonRect13.height = playbuttonrectsize1;

        menuButtonRect13.x = spaceSizeWidth * 4;
        menuButtonRect13.y = spaceSizeHeight * 3;
        if (GUI.Button(menuButtonRect13, "14") && access)
        {
            Loading_script.setasyncLevelName("scene14");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect12 = new Rect();
        itemrect12.x = menuButtonRect13.xMin;
        itemrect12.y = menuButtonRect13.yMax;
        itemrect12.width = spaceSizeHeight * 2;
        itemrect12.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect12, coinsArray[13].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect12, "630");
        }

        if (CoinCount >= 680)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect14 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect14.width = playbuttonrectsize1;
        menuButtonRect14.height = playbuttonrectsize1;
        menuButtonRect14.x = spaceSizeWidth * 10;
        menuButtonRect14.y = spaceSizeHeight * 3;
        if (GUI.Button(menuButtonRect14, "15") && access)
        {
            Loading_script.setasyncLevelName("scene15");
            Application.LoadLevel("LoadingScene");
        }

        GUI.skin = guiskin3;

        Rect itemrect13 = new Rect();
        itemrect13.x = menuButtonRect14.xMin;
        itemrect13.y = menuButtonRect14.yMax;
        itemrect13.width = spaceSizeHeight * 2;
        itemrect13.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect13, coinsArray[14].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect13, "680");
        }

        if (CoinCount >= 740)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect15 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect15.width = playbuttonrectsize1;
        menuButtonRect15.height = playbuttonrectsize1;

        menuButtonRect15.x = spaceSizeWidth * 1;
        menuButtonRect15.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect15, "16") && access)
        {
            Loading_script.setasyncLevelName("scene16");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect14 = new Rect();
        itemrect14.x = menuButtonRect15.xMin;
        itemrect14.y = menuButtonRect15.yMax;
        itemrect14.width = spaceSizeHeight * 2;
        itemrect14.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect14, coinsArray[15].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect14, "740");
        }

        // From here the bottom-band levels start at row 5; the label under each button adds half a
        // row below its square.
        if (CoinCount >= 795)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect16 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect16.width = playbuttonrectsize1;
        menuButtonRect16.height = playbuttonrectsize1;

        menuButtonRect16.x = spaceSizeWidth * 7;
        menuButtonRect16.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect16, "17") && access)
        {
            Loading_script.setasyncLevelName("scene17");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect15 = new Rect();
        itemrect15.x = menuButtonRect16.xMin;
        itemrect15.y = menuButtonRect16.yMax;
        itemrect15.width = spaceSizeHeight * 2;
        itemrect15.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect15, coinsArray[16].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect15, "795");
        }

        if (CoinCount >= 845)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }
        Rect menuButtonRect17 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect17.width = playbuttonrectsize1;
        menuButtonRect17.height = playbuttonrectsize1;

        menuButtonRect17.x = spaceSizeWidth * 13;
        menuButtonRect17.y = spaceSizeHeight * 5;
        if (GUI.Button(menuButtonRect17, "18") && access)
        {
            Loading_script.setasyncLevelName("scene18");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect16 = new Rect();
        itemrect16.x = menuButtonRect17.xMin;
        itemrect16.y = menuButtonRect17.yMax;
        itemrect16.width = spaceSizeHeight * 2;
        itemrect16.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect16, coinsArray[17].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect16, "845");
        }
        // Levels 19 and 20 sit on row 6, so their buttons overlap the lower half of row 5's labels
        // vertically but are offset into columns 4 and 10.
        if (CoinCount >= 895)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }
        Rect menuButtonRect18 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect18.width = playbuttonrectsize1;
        menuButtonRect18.height = playbuttonrectsize1;

        menuButtonRect18.x = spaceSizeWidth * 4;
        menuButtonRect18.y = spaceSizeHeight * 6f;
        if (GUI.Button(menuButtonRect18, "19") && access)
        {
            Loading_script.setasyncLevelName("scene19");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect17 = new Rect();
        itemrect17.x = menuButtonRect18.xMin;
        itemrect17.y = menuButtonRect18.yMax;
        itemrect17.width = spaceSizeHeight * 2;
        itemrect17.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect17, coinsArray[18].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect17, "895");
        }
        // The last threshold, 945; CoinCount must reach it for level 20 to unlock.
        if (CoinCount >= 945)
        {
            GUI.skin = guiskin1;
            access = true;
        }
        else
        {
            GUI.skin = guiskin2;
            access = false;
        }



        Rect menuButtonRect19 = new Rect();
        playbuttonrectsize1 = spaceSizeHeight * 2;
        menuButtonRect19.width = playbuttonrectsize1;
        menuButtonRect19.height = playbuttonrectsize1;
        menuButtonRect19.x = spaceSizeWidth * 10;
        menuButtonRect19.y = spaceSizeHeight * 6f;
        if (GUI.Button(menuButtonRect19, "20") && access)
        {
            Loading_script.setasyncLevelName("scene20");
            Application.LoadLevel("LoadingScene");
        }
        GUI.skin = guiskin3;
        Rect itemrect18 = new Rect();
        itemrect18.x = menuButtonRect19.xMin;
        itemrect18.y = menuButtonRect19.yMax;
        itemrect18.width = spaceSizeHeight * 2;
        itemrect18.height = spaceSizeHeight * 0.5f;
        if (access)
        {

            GUI.Label(itemrect18, coinsArray[19].ToString() + "/50");
        }
        else
        {
            GUI.Label(itemrect18, "945");
        }

        // This page has no next button; the back button alone occupies the bottom-left corner of
        // the bottom strip.
        GUI.skin = backgui;
        Rect backButtonRect = new Rect();
        backButtonRect.height = spaceSizeHeight * 2;
        backButtonRect.width = spaceSizeHeight * 2;
        backButtonRect.x = 0;
        backButtonRect.y = spaceSizeHeight * 8;
        if (GUI.Button(backButtonRect, " "))
        {
            // Back loads LevelSelect directly, without the loading scene.
            Application.LoadLevel("LevelSelect");
        }

        // backgui is reapplied so the box uses the centred, row-sized text that Start set on
        // backgui.box.
        GUI.skin = backgui;
        // The total is drawn last, four columns wide, inset a third of a column and a third of a
        // row from the top-left corner.
        GUI.Box(new Rect(spaceSizeWidth / 3, spaceSizeHeight / 3, spaceSizeWidth * 4, spaceSizeHeight / 1.2f), "totall coins=" + CoinCount.ToString());
    }
}
