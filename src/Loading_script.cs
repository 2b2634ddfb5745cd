using UnityEngine;

/// <summary>
/// Loading scene. The level-select pages store the scene to start just before they load this
/// scene, and it loads that scene when it starts.
/// </summary>
public class Loading_script : MonoBehaviour {
    static string asyncLevelName;

    public static void setasyncLevelName(string levelName)
    {
        asyncLevelName = levelName;
    }

    void Start () {
        Application.LoadLevelAsync(asyncLevelName);
    }
}
