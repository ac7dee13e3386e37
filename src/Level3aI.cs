/*
 * Drives a walker that goes to NewTarget, waits there, and runs back to its start. A 5-second
 * countdown ticks only while the partner target is within 3 units. Once the countdown has run out
 * and the walker is still at NewTarget, it runs home. Reaching within 2 units of home then shows
 * the fail panel and stops time. If the target no longer exists, the walker runs home at once.
 */
using UnityEngine;

public class Level3aI : MonoBehaviour {

    public GameObject target;
    public GameObject NewTarget;
	public Animator anim;
	public UnityEngine.AI.NavMeshAgent agent;

	Vector3 startPosition;
    float time=5f;
	public GameObject failPanel;
    // Use this for initialization
	void Start () 
	{
		startPosition=transform.position;
		agent=gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim=gameObject.GetComponent<Animator>();
		anim.SetBool("walk",true);
        anim.SetBool("idel", false);
		agent.destination=NewTarget.transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
        // The partner is looked up by name every frame, so objects named White Prisoner and
        // Janitor pair with each other. For any other object, target stays as set in the
        // inspector.
        if(name=="White Prisoner")
        {
            target=GameObject.Find("Janitor");
        }
        if (name == "Janitor")
        {
            target = GameObject.Find("White Prisoner");
        }
        if(NewTarget && Vector3.Distance(NewTarget.transform.position,transform.position) < 3f)
        {
            anim.SetBool("walk", false);
            anim.SetBool("idel", true);
            Debug.Log("meeting"+time);
        }
        // Because of the null check, a destroyed partner stops the countdown and sends the walker
        // into the flee branch at the end of this method.
        if(target)
        {
            if (Vector3.Distance(target.transform.position, transform.position) < 3f)
            {
                time = time - Time.deltaTime;
            }
        }
        if(time<0 && Vector3.Distance(NewTarget.transform.position,transform.position) < 3f)
        {
            Debug.Log("running");
            agent.destination = startPosition;
            anim.SetBool("idel", false);
            anim.SetBool("walk", false);
            anim.SetBool("run", true);
            agent.speed = 1.5f;
        }
        if (Vector3.Distance(startPosition, transform.position) < 2f && time <= 0f)
        { 
                Debug.Log("fail");
                failPanel.SetActive(true);
                anim.SetBool("idel", true);
                anim.SetBool("walk", false);
                anim.SetBool("run", false);
                Time.timeScale = 0;
        }
        if (!target)
        {
            agent.destination = startPosition;
            anim.SetBool("walk", false);
            anim.SetBool("run", true);
            agent.speed = 1.5f;
        }
	}
}
