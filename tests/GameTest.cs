using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new install: an empty save, no managers yet, an empty scene and no log.
/// </summary>
public abstract class GameTest {
    protected GameTest() {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        PlayerManager.Instance = null;
        CarManager.Instance = null;
        SetManager.Instance = null;
        GameMgr.Instance = null;
        ResManager.Instance = null;
        SceneManager.build = Scenes.Build;
        SceneManager.LoadScene("Empty");
        Time.timeScale = 1;
        Debug.lines.Clear();
    }

    /// <summary>
    /// Loads a scene as the example does and runs its first frame.
    /// </summary>
    protected static void Load(string scene) {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>
    /// The next run on the same device: it only has what was flushed to the save file.
    /// </summary>
    protected static void NextRun() {
        var next = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"), Path.Combine(next, "PlayerPrefs.txt"));
        Application.persistentDataPath = next;
    }

    protected static void Click(string button) {
        GameObject.FindObjectsOfType<Button>().First(b => b.name == button).onClick.Invoke();
    }

    protected static string Text(string name) {
        return GameObject.FindObjectsOfType<Text>().First(t => t.name == name).text;
    }

    protected static bool Shown(string name) {
        return GameObject.Find(name) != null;
    }
}
