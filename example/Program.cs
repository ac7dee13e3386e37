/*
 * Builds each scene in code when Application.LoadLevel asks for it by name, then plays one
 * scripted session and logs what it sees. Setup must run before the first load, because LoadLevel
 * empties the scene and then calls the buildScene delegate that Setup installs. Main alternates
 * game calls with Engine.Frame, which gives new behaviours their Start, then Update, then due
 * Invokes, so some effects only show after the next frame. Objects are looked up through Find,
 * which sees only active objects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scenes that the code loads from the project's own components, as the
/// scene files would, and plays a short session.
/// </summary>
public static class Scenes
{
    public static void Setup()
    {
        Application.identifier = "com.example.game";
        Application.productName = "Game";
        // Order matters: LoadLevel by name turns the name into its index here, so "mainmenu" is 0
        // and "gamePlay" is 1, and a name not listed gives -1 and fails on the array.
        Application.levels = new[] { "mainmenu", "gamePlay" };
        Application.buildScene = name =>
        {
            if (name == "mainmenu") MainMenu(); else GamePlay();
        };
    }

    static GameObject Make(string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        // An inactive object is skipped by Find and by the frame loop, and components added to it
        // afterwards get no OnEnable.
        go.SetActive(active);
        return go;
    }

    static GameObject[] Many(string name, int count)
    {
        GameObject[] all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names count from 1, so index 0 holds "Level 1" and index 13 "Level 14".
            all[i] = Make(name + " " + (i + 1));
        }
        return all;
    }

    static void MainMenu()
    {
        LevelHandler levels = Make("LevelSelect").AddComponent<LevelHandler>();
        levels.Levels = Many("Level", 14);
        levels.Locks = Many("Lock", 14);
        levels.LoadingPanel = Make("LoadingPanel", false);
    }

    static void GamePlay()
    {
        Make("FPSCamera").AddComponent<LoadsAds>();
        Make("ActionCamera").AddComponent<AS_ActionCamera>();
        GameObject canvas = Make("Canvas");
        canvas.AddComponent<Monotization>();
        GameObject inGame = Make("InGamePanel");
        GameObject bullet = Make("Bullet", false);
        bullet.AddComponent<followScript>();

        GameComtroler game = Make("GameController").AddComponent<GameComtroler>();
        game.Levels = Many("Map", 14);
        game.Controlers = Many("Controller", 14);
        foreach (GameObject controller in game.Controlers)
        {
            // All 14 controllers share the one inactive Bullet as the template that a shot copies
            // into the scene.
            controller.AddComponent<SniperKitController>().bullet = bullet;
        }
        game.ingamePanel = inGame;
        game.pausePanel = Make("PausePanel", false);

        LevelController level = Make("LevelController").AddComponent<LevelController>();
        level.enemy = Make("enemy");
        level.enemy1 = Make("enemy1");
        level.enemy2 = Make("enemy2");
        level.inGamePanel = inGame;
        level.completePanel = Make("CompletePanel", false);
        level.FailPanel = Make("FailPanel", false);
        level.Objective = Make("Objective").AddComponent<Text>();

        GUIManger gui = Make("GUI").AddComponent<GUIManger>();
        gui.objectivePanel = Make("ObjectivePanel");
        gui.TimerObject = Make("Timer");
        // Disabled so the frame loop neither starts nor updates the timer until something enables
        // it.
        gui.TimerObject.AddComponent<TimeController>().enabled = false;
        gui.Canvas = canvas;
    }

    public static T Find<T>() where T : Object
    {
        return (T)Object.FindObjectOfType(typeof(T));
    }

    static void Show(string what, object value)
    {
        Debug.Log("== " + what + ": " + value);
    }

    static void Main()
    {
        Setup();
        Application.LoadLevel("mainmenu");
        Engine.Frame();
        // An unset key reads 0, so a fresh run shows 1.
        Show("levels unlocked", PlayerPrefs.GetInt("Lock") + 1);
        Find<LevelHandler>().LoadLevel(0);
        Engine.Frame();
        LevelController level = Find<LevelController>();
        Show("objective", level.Objective.text);
        Find<GUIManger>().StartGame();

        GameComtroler game = Find<GameComtroler>();
        game.Pause();
        Show("paused, pause panel shown", game.pausePanel.activeSelf);
        game.resume();
        Show("resumed, pause panel shown", game.pausePanel.activeSelf);
        game.fire();
        Engine.Frame();
        // GameObject.Find only matches active objects, so this is true only while the Canvas is
        // active.
        Show("bullet camera, canvas shown", GameObject.Find("Canvas") != null);

        Debug.Log("(the bullet kills the target)");
        Object.Destroy(level.enemy);
        Engine.Frame();
        Show("complete panel shown", level.completePanel.activeSelf);
        Show("time scale", Time.timeScale);
        Show("saved level", PlayerPrefs.GetInt("Level"));
        game.Next();
        Engine.Frame();
        // Looked up again: if Next loaded a scene, Clear destroyed the old GameController and the
        // kept reference would be dead.
        Show("next level shown", Find<GameComtroler>().Levels[1].activeSelf);
    }
}
