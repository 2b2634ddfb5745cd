/*
 * Drives the game through Player.Main by feeding typed clicks on Console input and capturing
 * Console output, then splits that output into frames at each "scene=" status line and checks the
 * printed GUI lines, the status values and the savegame.txt left in the run's folder. Run gives
 * each game a fresh temporary current directory, and Main points persistentDataPath at it, so
 * saves never carry between runs. Save builds the 30-entry coin array written before a run. Static
 * engine and game flags outlive a run, so a test that sets one must reset it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game played through the stand-in player at 1920x1080. Unity's state is static, so the
// tests of this one class run one at a time.
public class GameTests
{
    // Typed clicks at points of the 1920x1080 layout.
    const string Play = "click 960 200", NewGame = "click 960 450", Exit = "click 960 700";
    /// <summary>
    /// Each click point lies inside the rect its button prints: Ok at (300, 750) falls in x 202 to
    /// 842 and y 702 to 918.
    /// </summary>
    const string Ok = "click 300 750", Cancel = "click 1200 750";
    /// <summary>
    /// FirstLevel (200, 250) hits button "1" at x 120 to 336 and y 162 to 378; FourthLevel (550,
    /// 400) hits button "4" at x 480 to 696 and y 324 to 540.
    /// </summary>
    const string FirstLevel = "click 200 250", SecondLevel = "click 900 200", FourthLevel = "click 550 400";
    const string Next = "click 1800 950", Back = "click 100 950";
    /// <summary>
    /// Pause (1000, 60) falls in the pause button's x 960 to 1068 and y 21 to 129.
    /// </summary>
    const string Pause = "click 1000 60", MainMenu = "click 900 500", Restart = "click 900 900";

    /// <summary>
    /// The main menu frame as printed, with buttons in the order they are drawn: 192 is a tenth of
    /// 1920, and 216 is a fifth of 1080.
    /// </summary>
    const string Menu = "Button x=192 y=648 w=1536 h=216 skin=guiskin_exit font=194 \"\"\n" +
        "Button x=192 y=108 w=1536 h=216 skin=guiskin_play font=194 \"\"\n" +
        "Button x=192 y=378 w=1536 h=216 skin=guiskin_newgame font=194 \"\"\n" +
        "scene=mainMenu timeScale=1 music=off\n";
    const string PauseButton = "Button x=960 y=21 w=108 h=108 skin=guiskin font=129 \"||\"\n";

    // Starts the player in a new folder, with the given save if any, types the clicks and returns
    // the frames it printed, each ending with its status line.
    static List<string> Run(int[] save, params string[] clicks)
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        // With a null save no file is written, so FileNameSaveGame_script's Awake creates the
        // 30-line file of zeros.
        if (save != null) File.WriteAllLines("savegame.txt", save.Select(c => c.ToString()));
        StringWriter output = new StringWriter();
        // When the joined clicks run out, ReadLine returns null and Main returns.
        Console.SetIn(new StringReader(string.Join("\n", clicks)));
        Console.SetOut(output);
        Player.Main(new[] { "1920", "1080" });
        // The list starts with one open frame, and each status line closes it and opens the next.
        List<string> frames = new List<string> { "" };
        foreach (string line in output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            frames[^1] += line + "\n";
            if (line.StartsWith("scene=")) frames.Add("");
        }
        // This drops the empty frame opened after the last status line, so Count equals the number
        // of status lines.
        frames.RemoveAt(frames.Count - 1);
        return frames;
    }

    static int[] Save(params (int level, int coins)[] counts)
    {
        int[] save = new int[30];
        // Levels are 1-based: Save((2, 7)) puts 7 at index 1 and leaves the other 29 entries at 0.
        foreach (var (level, coins) in counts) save[level - 1] = coins;
        return save;
    }

    [Fact]
    public void FirstStartShowsTheMenuAndWritesAnEmptySave()
    {
        // With no clicks, Main runs only the first Frames pass, and that prints a single frame.
        List<string> frames = Run(null);

        Assert.Equal(Menu, frames.Single());
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(Enumerable.Repeat("0", 30), File.ReadAllLines("savegame.txt"));
    }

    [Fact]
    public void PlayOpensLevelSelectAndExitEndsTheGame()
    {
        Assert.EndsWith("scene=LevelSelect timeScale=1 music=off\n", Run(null, Play).Last());

        // Exit sets Application.quit, so the loop stops before reading Play. That leaves two
        // frames: the start-up frame and the frame of the Exit click.
        List<string> frames = Run(null, Exit, Play);
        Assert.Equal(2, frames.Count);
        Assert.EndsWith("scene=mainMenu timeScale=1 music=off\n", frames.Last());
    }

    [Fact]
    public void NewGameWithoutLevelOneCoinsStartsSceneOneAndKeepsTheSave()
    {
        int[] save = Save((2, 7));

        Assert.Equal(PauseButton + "scene=scene1 timeScale=1 music=on\n", Run(save, NewGame).Last());
        Assert.Equal(save.Select(c => c.ToString()), File.ReadAllLines("savegame.txt"));
    }

    [Fact]
    public void NewGameWithLevelOneCoinsAsksFirst()
    {
        int[] save = Save((1, 5), (2, 7));

        // Each click prints its own frame and then at least one more, because the do-while in
        // Frames runs once more. That makes frames[^3] the unclicked frame right after NewGame,
        // which is the one showing the window.
        List<string> frames = Run(save, NewGame, Cancel);
        Assert.Equal("Window x=96 y=54 w=1728 h=972 skin=guiskin_windowNewGame font=- \"\"\n" +
            "Button x=202 y=702 w=640 h=216 skin=guiskin_windowNewGame font=150 \"ok\"\n" +
            "Button x=1056 y=702 w=640 h=216 skin=guiskin_windowNewGame font=150 \"Cancel\"\n" +
            "Box x=202 y=162 w=1476.9231 h=540 skin=guiskin_windowNewGame font=108 \"all game data progress\\n will be lost.\\nAre you sure?\"\n" +
            "scene=mainMenu timeScale=1 music=off\n", frames[^3]);
        Assert.Equal(Menu, frames.Last());
        Assert.Equal(save.Select(c => c.ToString()), File.ReadAllLines("savegame.txt"));

        // Ok, unlike Cancel, overwrites the save with 30 zeros.
        Assert.EndsWith("scene=scene1 timeScale=1 music=on\n", Run(save, NewGame, Ok).Last());
        Assert.Equal(Enumerable.Repeat("0", 30), File.ReadAllLines("savegame.txt"));
    }

    [Fact]
    public void LevelSelectUnlocksLevelsByTheTotalOfAllCounts()
    {
        // 85 coins in all, 50 of them in level 25 on neither page: levels 1 to 3 open, 4 needs 130.
        string page = Run(Save((1, 20), (2, 15), (25, 50)), Play, FourthLevel).Last();

        // The total 85 is 20 + 15 + 50, and level 25's coins count toward it.
        Assert.Contains("Box x=40 y=36 w=480 h=90 skin=backgui font=49 \"totall coins=85\"\n", page);
        Assert.Contains("Button x=120 y=162 w=216 h=216 skin=guiskin1 font=144 \"1\"\n" +
            "Label x=120 y=378 w=216 h=54 skin=guiskin3 font=60 \"20/50\"\n" +
            "Button x=840 y=108 w=216 h=216 skin=guiskin1 font=144 \"2\"\n" +
            "Label x=840 y=324 w=216 h=54 skin=guiskin3 font=60 \"15/50\"\n" +
            "Button x=1560 y=162 w=216 h=216 skin=guiskin1 font=144 \"3\"\n" +
            "Label x=1560 y=378 w=216 h=54 skin=guiskin3 font=60 \"0/50\"\n" +
            "Button x=480 y=324 w=216 h=216 skin=guiskin2 font=144 \"4\"\n" +
            "Label x=480 y=540 w=216 h=54 skin=guiskin3 font=60 \"130\"\n", page);
        Assert.EndsWith("scene=LevelSelect timeScale=1 music=off\n", page);

        Assert.Equal(Menu, Run(null, Play, Back).Last());
    }

    [Fact]
    public void SecondLevelSelectPageUnlocksFromLevelEleven()
    {
        // 470 coins: level 11 opens at 465, level 12 needs 515.
        string page = Run(Save((1, 50), (2, 50), (3, 50), (4, 50), (5, 50), (6, 50), (7, 50), (8, 50), (9, 50), (11, 20)),
            Play, Next, SecondLevel).Last();

        // 470 is nine levels at 50 plus 20 in level 11.
        Assert.Contains("Button x=120 y=162 w=216 h=216 skin=guiskin1 font=144 \"11\"\n" +
            "Label x=120 y=378 w=216 h=54 skin=guiskin3 font=60 \"20/50\"\n" +
            "Button x=840 y=108 w=216 h=216 skin=guiskin2 font=144 \"12\"\n" +
            "Label x=840 y=324 w=216 h=54 skin=guiskin3 font=60 \"515\"\n", page);
        Assert.Contains("\"totall coins=470\"", page);
        Assert.EndsWith("scene=LevelSelect1 timeScale=1 music=off\n", page);

        Assert.EndsWith("scene=LevelSelect timeScale=1 music=off\n", Run(null, Play, Next, Back).Last());
    }

    [Fact]
    public void AnUnlockedLevelStartsThroughTheLoadingScene()
    {
        List<string> frames = Run(null, Play, FirstLevel);

        // The loading scene draws nothing, so its frame is just its status line. Its Start queues
        // the level, and Frames loads it in the next pass.
        Assert.Equal("scene=LoadingScene timeScale=1 music=off\n", frames[^2]);
        Assert.Equal(PauseButton + "scene=scene1.1 timeScale=1 music=on\n", frames.Last());
    }

    [Fact]
    public void PauseButtonPausesAndResumes()
    {
        List<string> frames = Run(null, NewGame, Pause, Pause);

        // The frame after the first Pause click shows the pause menu with timeScale 0 and the
        // music stopped.
        Assert.Equal("Button x=384 y=432 w=1152 h=154 skin=guiskin font=129 \"Main Menu\"\n" +
            "Button x=384 y=864 w=1152 h=154 skin=guiskin font=129 \"Restart\"\n" +
            PauseButton + "scene=scene1 timeScale=0 music=off\n", frames[^3]);
        Assert.Equal(PauseButton + "scene=scene1 timeScale=1 music=on\n", frames.Last());
    }

    [Fact]
    public void MainMenuAndRestartLeaveTheGameRunning()
    {
        // A paused level's music is off: only a new load of the level plays it again.
        Assert.Equal(PauseButton + "scene=scene1 timeScale=1 music=on\n", Run(null, NewGame, Pause, Restart).Last());

        List<string> frames = Run(null, NewGame, Pause, MainMenu, NewGame);
        // After MainMenu, the reloaded menu shows timeScale 1 again, and the later NewGame plays
        // the music on the new load.
        Assert.Equal(Menu, frames[^3]);
        Assert.Equal(PauseButton + "scene=scene1 timeScale=1 music=on\n", frames.Last());
    }

    [Fact]
    public void AFinishedOrLostLevelStopsTheMusic()
    {
        try
        {
            // The flag is static and is read during the level's frames, so it must be set before
            // Run. The finally block clears it so the other tests start unaffected.
            sceneCamera_script.finishEnter = true;
            // A finished level prints no pause button and keeps its music off.
            Assert.Equal("scene=scene1 timeScale=1 music=off\n", Run(null, NewGame).Last());
            sceneCamera_script.finishEnter = false;

            control.lostAllLife = true;
            // A lost level still prints the pause button, but its music is off.
            Assert.Equal(PauseButton + "scene=scene1 timeScale=1 music=off\n", Run(null, NewGame).Last());
        }
        finally
        {
            sceneCamera_script.finishEnter = false;
            control.lostAllLife = false;
        }
    }
}
