/*
 * Walks the agent to des with the walk animation. Within 1 unit, it sets the agent's speed to 0
 * and switches the animator to idle.
 */
using UnityEngine;

public class ManAi : MonoBehaviour {

	// Use this for initialization
	public Animator anim;
	public UnityEngine.AI.NavMeshAgent agent;
	public GameObject des;
	public float distance;
	float step;
	void Start () 
	{
		anim=gameObject.GetComponent<Animator>();
		agent=gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim.SetBool("walk",true);
		// The destination is set only once, so moving des later does not redirect the agent,
		// although the distance check below follows it.
		agent.destination=des.transform.position;
		step =10 * Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		distance= Vector3.Distance(des.transform.position,transform.position);
		if(distance<1f)
		{
			
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
			anim.SetBool("walk",false);
			anim.SetBool("idel",true);
		}
	}
}
