/*
 * Tests for level play. GameManager picks a target and scales its clone. LevelController and
 * levelManager turn a win or a loss into panels, stopped time and saved Level and Lock values.
 * Several NPC AI components move between animation states over many frames, and PalyerSpawner
 * places the player. Tests with random outcomes repeat on a cleared engine and collect each result
 * in a set, so they can check that every option was picked at some point.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class LevelPlayTests : GameTest
{
    /// <summary>
    /// Templates start inactive with 100 hp, so the test can check that only the spawned clone's hp
    /// changes.
    /// </summary>
    static GameObject Template(string name)
    {
        GameObject npc = new GameObject(name);
        npc.AddComponent<Status>().hp = 100;
        npc.SetActive(false);
        return npc;
    }

    [Fact]
    public void TargetChoiceTagsTheChosenCloneAndAnyEntryCanBeChosen()
    {
        HashSet<string> chosen = new HashSet<string>();
        // Forty runs alternate between levels 5 and 6 (5 + run % 2) on a cleared engine, giving
        // the random choice many chances to land on each entry.
        for (int run = 0; run < 40; run++)
        {
            Engine.Clear();
            int level = 5 + run % 2;
            PlayerPrefs.SetInt("Level", level);
            GameObject[] npcs = { Template("Prisoner"), Template("Janitor") };
            GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
            // Every pool gets the same two-template array, so whichever pool is used, the target
            // is Prisoner or Janitor.
            manager.cililian = manager.prissioner = manager.bussinesMan = manager.bussinessManfemale = npcs;
            manager.civilainFemales = manager.salesMan = manager.AllCivilians = npcs;
            manager.spawnPoints = new[] { At("Spawn 1", 1), At("Spawn 2", 2) };
            manager.ObjectiveText = new GameObject("Objective").AddComponent<Text>();
            Engine.Frame();

            // Assert.Single returns the one object tagged Enemy and fails if there are none or
            // more than one.
            GameObject target = Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
            Assert.Equal(manager.Enemy.name + "(Clone)", target.name);
            // On level 6 the clone gets 115 hp, while on level 5 it keeps 100. The template stays
            // at 100 either way.
            Assert.Equal(level > 5 ? 115 : 100, target.GetComponent<Status>().hp);
            Assert.Equal(100, manager.Enemy.GetComponent<Status>().hp);
            Assert.Equal("Find and Kill " + manager.Enemy.name, manager.ObjectiveText.text);
            chosen.Add(manager.Enemy.name);
        }
        Assert.Contains("Janitor", chosen);
    }

    [Fact]
    public void LosingTheProtectedNpcFailsTheLevel()
    {
        Play(3);
        LevelController level = Scenes.Find<LevelController>();
        Assert.Equal("Kill The Boy before he hurts the Old Lady", level.Objective.text);
        Engine.Frame();
        Assert.False(level.FailPanel.activeSelf);
        // Removing enemy1 here fails the level on the next frame. The saved Level stays 3, so a
        // loss records no progress.
        Object.Destroy(level.enemy1);
        Engine.Frame();
        Assert.True(level.FailPanel.activeSelf);
        Assert.False(level.completePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }

    /// <summary>
    /// Removes the level's enemy and runs one frame so the controller can see it gone.
    /// </summary>
    static void Win()
    {
        Object.Destroy(Scenes.Find<LevelController>().enemy);
        Engine.Frame();
    }

    [Fact]
    public void AWinMovesOnSoReplayNextAndTheLevelSelectFollow()
    {
        Play(0);
        Assert.Equal("Kill The Prisioner", Scenes.Find<LevelController>().Objective.text);
        Win();
        Assert.True(Scenes.Find<LevelController>().completePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("interstitial shown", log.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lock"));

        // After the win the saved Level is 1. Replay lowers it back to 0, and Next after a second
        // win stays on level 1.
        Scenes.Find<GameComtroler>().Replay();
        Engine.Frame();
        Assert.True(Scenes.Find<GameComtroler>().Levels[0].activeSelf);
        Win();
        Scenes.Find<GameComtroler>().Next();
        Engine.Frame();
        Assert.True(Scenes.Find<GameComtroler>().Levels[1].activeSelf);

        Scenes.Find<GameComtroler>().Home();
        Engine.Frame();
        // With Lock at 1, level 1 is open and its lock hidden, while level 2 stays locked.
        LevelHandler menu = Scenes.Find<LevelHandler>();
        Assert.True(menu.Levels[1].activeSelf);
        Assert.False(menu.Locks[1].activeSelf);
        Assert.True(menu.Locks[2].activeSelf);
    }

    [Fact]
    public void AWinNeverLowersLockNorPassesTheLastLevel()
    {
        // A saved Lock of 5 stays 5 after winning level 0, so a win never lowers it.
        PlayerPrefs.SetInt("Lock", 5);
        Play(0);
        Win();
        Assert.Equal(5, PlayerPrefs.GetInt("Lock"));
        // Level 13 is the last one. Both enemy1 and enemy are removed before the win frame, and
        // Level and Lock stop at 13.
        Play(13);
        Object.Destroy(Scenes.Find<LevelController>().enemy1);
        Win();
        Assert.Equal(13, PlayerPrefs.GetInt("Level"));
        Assert.Equal(13, PlayerPrefs.GetInt("Lock"));
    }

    [Fact]
    public void LastEnemyGoneShowsTheCompletePanel()
    {
        // The complete panel shows and time stops once no NewEnemy-tagged object remains.
        levelManager manager = new GameObject("LevelManager").AddComponent<levelManager>();
        manager.completePanel = new GameObject("CompletePanel");
        manager.completePanel.SetActive(false);
        GameObject enemy = new GameObject("Enemy") { tag = "NewEnemy" };
        Engine.Frame();
        Assert.False(manager.completePanel.activeSelf);
        Object.Destroy(enemy);
        Engine.Frame();
        Assert.True(manager.completePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// Adds NavMeshAgent and Animator before the AI component. The tests read these back through
    /// fields such as agent and anim.
    /// </summary>
    static T Npc<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject npc = new GameObject(name);
        npc.AddComponent<NavMeshAgent>();
        npc.AddComponent<Animator>();
        return npc.AddComponent<T>();
    }

    [Fact]
    public void MeetingNpcWaitsBesideItsPartnerThenRunsHomeAndFails()
    {
        // The NPC heads for x 10, where an object named Janitor stands. It idles there by frame
        // 100 and runs back toward x 0 by frame 250. The fail panel shows and time stops by frame
        // 450.
        Level3aI npc = Npc<Level3aI>("White Prisoner");
        npc.NewTarget = At("Meeting", 10);
        npc.failPanel = new GameObject("FailPanel");
        npc.failPanel.SetActive(false);
        At("Janitor", 10);
        Run(100);
        Assert.True(npc.anim.GetBool("idel"));
        Assert.False(npc.anim.GetBool("run"));
        Run(150);
        Assert.True(npc.anim.GetBool("run"));
        Assert.Equal(0, npc.agent.destination.x);
        Assert.False(npc.failPanel.activeSelf);
        Run(200);
        Assert.True(npc.failPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WalkerIdlesWithinOneUnitOfItsDestination()
    {
        // Starting at the origin with the bench at x 5, the walker is still walking at frame 30.
        // By frame 60 it idles with speed 0 and is less than 1 unit from the bench.
        ManAi npc = Npc<ManAi>("Walker");
        npc.des = At("Bench", 5);
        Run(30);
        Assert.True(npc.anim.GetBool("walk"));
        Run(30);
        Assert.False(npc.anim.GetBool("walk"));
        Assert.True(npc.anim.GetBool("idel"));
        Assert.Equal(0, npc.agent.speed);
        Assert.True(npc.distance < 1f);
    }

    [Fact]
    public void SalesmanIdlesAtHisTargetThenRunsToTheNewOne()
    {
        // The salesman idles at the stall by frame 60. By frame 140 he runs toward the exit, whose
        // z of 10 shows up as the agent's destination.
        salesManAi npc = Npc<salesManAi>("Salesman");
        npc.target = At("Stall", 6).transform;
        npc.newTarget = At("Exit", 0, 10).transform;
        Run(60);
        Assert.True(npc.GetComponent<Animator>().GetBool("idel"));
        Assert.False(npc.GetComponent<Animator>().GetBool("run"));
        Run(80);
        Assert.True(npc.GetComponent<Animator>().GetBool("run"));
        Assert.Equal(10, npc.GetComponent<NavMeshAgent>().destination.z);
    }

    [Fact]
    public void PlayerIsPlacedAndTurnedAsARandomSpawnPoint()
    {
        // Each spawn point's y rotation equals its x position, so matching the player's x to its y
        // angle shows that position and rotation came from the same point. The set shows that both
        // points get used.
        HashSet<float> used = new HashSet<float>();
        for (int run = 0; run < 30; run++)
        {
            Engine.Clear();
            GameObject player = new GameObject("Player") { tag = "Player" };
            PalyerSpawner spawner = new GameObject("Spawner").AddComponent<PalyerSpawner>();
            spawner.playerSpawnPoints = new[] { At("Spawn 1", 4), At("Spawn 2", 8) };
            foreach (GameObject point in spawner.playerSpawnPoints)
            {
                point.transform.eulerAngles = new Vector3(0, point.transform.position.x, 0);
            }
            Engine.Frame();
            Assert.Equal(player.transform.position.x, player.transform.eulerAngles.y);
            used.Add(player.transform.position.x);
        }
        Assert.Equal(new HashSet<float> { 4, 8 }, used);
    }
}
