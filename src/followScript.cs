/*
 * Runs an action-camera shot for the object it sits on. On start it hides Canvas for 3 seconds,
 * halves time scale, and points AS_ActionCamera at this object. On touching a NewEnemy trigger, it
 * hands the camera to that enemy and removes itself.
 */
using UnityEngine;

public class followScript : MonoBehaviour {

    private AS_ActionCamera camObject;
    private GameObject canvas;
    // Use this for initialization
    void Start () {
        camObject = (AS_ActionCamera)FindObjectOfType(typeof(AS_ActionCamera));
        canvas = GameObject.Find("Canvas");
        // The canvas reference is kept before it is hidden, because GameObject.Find cannot find
        // inactive objects and Oncanvas needs it later.
        canvas.SetActive(false);
        camObject.ActionBullet(3f);
        Invoke("Oncanvas", 3f);
        camObject.Follow = true;
        camObject.Detected = true;
        camObject.ObjectLookAt = gameObject;
        camObject.ObjectFollowing = gameObject;
        Time.timeScale =0.5f;
        camObject.LengthOffset = -3f;
        camObject.Length = 4f;
        if(!camObject.HitTarget)
        {
            camObject.SlowmotionNow(0.1f, 3f);
        }
	}
    void Oncanvas()
    {
        canvas.SetActive(true);
    }
    void OnTriggerEnter (Collider collider) {
        if (collider.gameObject.tag == "NewEnemy")
        {
            // Destroy takes effect after the current frame, so the camera updates below still run.
            Destroy(gameObject);
            camObject.ObjectLookAt = collider.gameObject;
            camObject.ObjectFollowing = collider.gameObject;
            camObject.Follow = false;
            camObject.HitTarget = true;
            camObject.Detected = true;
        }
    }
	// Update is called once per frame
	void Update () {
     
	}
}
