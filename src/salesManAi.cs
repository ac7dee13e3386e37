/*
 * Walks to target and idles once within 3 units. About 3 seconds later, run sends the agent to
 * newTarget with the run animation. The agent check in run skips the move if the NavMeshAgent no
 * longer exists.
 */
using UnityEngine;

public class salesManAi : MonoBehaviour {

	// Use this for initialization
	Animator anim;
	UnityEngine.AI.NavMeshAgent agent;
	public Transform target;
    public Transform newTarget;
		void Start () 
	{
		anim=gameObject.GetComponent<Animator>();
			agent=gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>();

		agent.destination=target.position;
		anim.SetBool("walk",true);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Vector3.Distance(transform.position,target.position)<3f)
		{
			anim.SetBool("walk",false);
			anim.SetBool("idel",true);
			Invoke("run",3f);
		}
	}
	void run()
	{
		if(agent)
		{
			agent.destination=newTarget.position;

		}
		anim.SetBool("idel",false);
		anim.SetBool("run",true);
    }
}
