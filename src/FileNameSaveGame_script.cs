using UnityEngine;
using System.IO;

/// <summary>
/// Names the save file, and writes a fresh one (30 lines of 0, as New Game writes) when there is
/// none yet, before any reader's Start runs.
/// </summary>
public class FileNameSaveGame_script : MonoBehaviour {
    public static string savegamefilename;

    void Awake()
    {
        savegamefilename = Application.persistentDataPath + "/savegame.txt";
        if (!File.Exists(savegamefilename))
        {
            StreamWriter sw = new StreamWriter(savegamefilename);
            for (int i = 0; i < 30; i++)
            {
                sw.WriteLine(0);
            }
            sw.Close();
        }
    }
}
