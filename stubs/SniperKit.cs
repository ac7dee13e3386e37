// Stand-in for the sniper kit that the game is built on: its action camera, which keeps the fields
// that followScript sets and reads, and its level controller, the receiver of GameComtroler's fire,
// zoom and gun buttons. Each writes a line to the log; a shot puts a copy of its bullet into the scene.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
    public bool Follow, Detected, HitTarget;
    public GameObject ObjectLookAt, ObjectFollowing;
    public float Length, LengthOffset;

    public void ActionBullet(float time)
    {
        Debug.Log("ActionBullet " + time);
    }

    public void SlowmotionNow(float timeScale, float time)
    {
        Debug.Log("SlowmotionNow " + timeScale + " " + time);
    }
}

public class SniperKitController : MonoBehaviour
{
    /// <summary>The bullet that a shot puts into the scene, where the controller holds one.</summary>
    public GameObject bullet;

    void ShootButtonClick()
    {
        Debug.Log(name + " shoot");
        if (bullet)
        {
            Instantiate(bullet, transform.position, transform.rotation);
        }
    }

    void AimButtonClick()
    {
        Debug.Log(name + " aim");
    }

    void switchgun()
    {
        Debug.Log(name + " switchgun");
    }
}
