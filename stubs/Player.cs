// Stand-in for the Unity player and for the game's scenes, which are not written here: it holds
// the scenes and their scripts, calls the scripts' Unity messages, prints what OnGUI draws each
// frame and takes typed clicks ("click X Y", "quit").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Player
{
    // The scripts in each scene.
    internal static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        { "mainMenu", new[] { typeof(FileNameSaveGame_script), typeof(mainMenu_script) } },
        { "LevelSelect", new[] { typeof(FileNameSaveGame_script), typeof(loadGameScript) } },
        { "LevelSelect1", new[] { typeof(FileNameSaveGame_script), typeof(loadGameScript1) } },
        { "LoadingScene", new[] { typeof(Loading_script) } },
        { "scene1.1", new[] { typeof(sceneCamera_script), typeof(control) } },
    };
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    static AudioSource music;

    static Player()
    {
        // Every level holds the same scripts.
        for (int i = 1; i <= 20; i++)
        {
            scenes["scene" + i] = scenes["scene1.1"];
        }
    }

    public static void Main(string[] args)
    {
        Screen.width = args.Length == 2 ? int.Parse(args[0]) : 1920;
        Screen.height = args.Length == 2 ? int.Parse(args[1]) : 1080;
        Application.persistentDataPath = Directory.GetCurrentDirectory();
        Application.quit = false;
        Time.timeScale = 1;
        Application.pendingLevel = "mainMenu";
        Frames();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null && line != "quit")
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 3 || words[0] != "click")
            {
                Console.WriteLine("commands: click X Y, quit");
                continue;
            }
            GUI.click = new[] { float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture) };
            Frame();
            GUI.click = null;
            if (!Application.quit) Frames();
        }
    }

    // Runs frames, loading the pending scene before each, until no scene load is pending.
    static void Frames()
    {
        do
        {
            if (Application.pendingLevel != null) Load(Application.pendingLevel);
            Frame();
        } while (Application.pendingLevel != null && !Application.quit);
    }

    static void Load(string name)
    {
        Application.pendingLevel = null;
        Application.loadedLevelName = name;
        scripts.Clear();
        music = null;
        foreach (Type type in scenes[name])
        {
            MonoBehaviour script = (MonoBehaviour)Activator.CreateInstance(type);
            // The art is not here: each skin or style is a blank one named after its field.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GUISkin)) field.SetValue(script, new GUISkin { name = field.Name });
                if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
            }
            // A level's camera holds sceneCamera_script and the level's music, which plays as the scene loads.
            if (script is sceneCamera_script)
            {
                script.audio = music = new AudioSource();
                music.Play();
            }
            scripts.Add(script);
        }
        Send("Awake");
        Send("Start");
    }

    static void Frame()
    {
        Send("Update");
        Send("OnGUI");
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene={0} timeScale={1} music={2}",
            Application.loadedLevelName, Time.timeScale, music != null && music.isPlaying ? "on" : "off"));
    }

    static void Send(string message)
    {
        foreach (MonoBehaviour script in scripts)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null) method.Invoke(script, null);
        }
    }
}
