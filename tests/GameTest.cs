using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with fresh saves, normal time and ads in fill, and reads the
/// log that Debug.Log writes.
/// </summary>
public abstract class GameTest
{
    protected readonly System.IO.StringWriter log = new System.IO.StringWriter();

    protected GameTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AdSdk.fill = true;
        Scenes.Setup();
        System.Console.SetOut(log);
    }

    protected static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>Loads the gamePlay scene at the saved level and runs its first frame.</summary>
    protected static GameComtroler Play(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        Application.LoadLevel("gamePlay");
        Engine.Frame();
        return Scenes.Find<GameComtroler>();
    }

    protected static GameObject At(string name, float x, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, 0, z);
        return go;
    }
}
