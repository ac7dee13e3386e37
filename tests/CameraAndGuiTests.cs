/*
 * Tests drive objects frame by frame through the GameTest harness. The first test checks that a
 * bullet carrying followScript does four things on its first frame: it halves time, hides the
 * canvas, logs slow motion and makes the action camera follow it. A wall hit leaves that bullet
 * alive, but a NewEnemy hit destroys it and hands the camera over to the enemy. The second test
 * checks that GUIManger.StartGame hides the objectives, enables the timer and restores time, and
 * that a canvas hidden afterwards comes back on its own.
 */
using UnityEngine;
using Xunit;

public class CameraAndGuiTests : GameTest
{
    [Fact]
    public void BulletCameraFollowsTheBulletAndTakesOverOnANewEnemyHit()
    {
        // The camera and canvas exist before the first frame, because the asserts after that
        // single frame check the bullet's effect on both.
        AS_ActionCamera camera = new GameObject("ActionCamera").AddComponent<AS_ActionCamera>();
        GameObject canvas = new GameObject("Canvas");
        GameObject bullet = new GameObject("Bullet");
        bullet.AddComponent<followScript>();
        Engine.Frame();
        Assert.False(canvas.activeSelf);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(camera.Follow);
        Assert.Same(bullet, camera.ObjectFollowing);
        Assert.Contains("SlowmotionNow", log.ToString());
        // At half speed the canvas is still hidden after 171 frames and is shown again by frame
        // 191, so it reappears inside that window.
        Run(170);
        Assert.False(canvas.activeSelf);
        Run(20);
        Assert.True(canvas.activeSelf);

        bullet.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        // Assert.True and Assert.False on a UnityEngine.Object use its overloaded bool, so this
        // checks that the wall hit did not destroy the bullet.
        Assert.True(bullet);
        GameObject enemy = new GameObject("Enemy") { tag = "NewEnemy" };
        bullet.SendMessage("OnTriggerEnter", enemy.AddComponent<Collider>());
        Assert.False(bullet);
        Assert.Same(enemy, camera.ObjectLookAt);
        Assert.True(camera.HitTarget);
        Assert.False(camera.Follow);
    }

    [Fact]
    public void StartGameHidesTheObjectivesAndAHiddenCanvasComesBack()
    {
        GUIManger gui = new GameObject("GUI").AddComponent<GUIManger>();
        gui.objectivePanel = new GameObject("ObjectivePanel");
        gui.TimerObject = new GameObject("Timer");
        gui.TimerObject.AddComponent<TimeController>().enabled = false;
        gui.Canvas = new GameObject("Canvas");
        // Time starts at 0 here so that the later assert of 1 proves StartGame itself restores
        // time.
        Time.timeScale = 0;
        gui.StartGame();
        Assert.False(gui.objectivePanel.activeSelf);
        Assert.True(gui.TimerObject.GetComponent<TimeController>().enabled);
        Assert.Equal(1, Time.timeScale);
        gui.Canvas.SetActive(false);
        // The hidden canvas is still off after 85 frames and is back within 95.
        Run(85);
        Assert.False(gui.Canvas.activeSelf);
        Run(10);
        Assert.True(gui.Canvas.activeSelf);
    }
}
