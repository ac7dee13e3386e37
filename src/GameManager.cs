/*
 * Sets up a find-and-kill round. It picks an enemy category at random and then one prefab from
 * that category's array. It spawns every prefab in AllCivilians at the matching spawn point and
 * tags as Enemy the copy whose name matches the chosen prefab. The objective text names that
 * prefab.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	// Use this for initialization
	public GameObject[] spawnPoints;
	public GameObject[] cililian;
	public GameObject[] prissioner;
	public GameObject[] bussinesMan;
	public GameObject[] bussinessManfemale;
	public GameObject[] civilainFemales;
	public GameObject[] salesMan;
	public GameObject[] AllCivilians;

	public GameObject Enemy;
	public GameObject timerObject;
	public GameObject ObjectivePanel;

	public UnityEngine.UI.Text ObjectiveText;
	public enum enemies{cililian,prissioner,bussinesMan,bussinessManfemale,civilainFemales,salesMan};

	private GameManager.enemies enm;
	void Start () 
	{
		enm=(enemies)Random.Range(0,4);
		if(enm==enemies.salesMan)
		{
			Enemy=salesMan[Random.Range(0,salesMan.Length)];
		}
		if(enm==enemies.bussinesMan)
		{
			Enemy=bussinesMan[Random.Range(0,bussinesMan.Length)];
		}
		if(enm==enemies.bussinessManfemale)
		{
			Enemy=bussinessManfemale[Random.Range(0,bussinessManfemale.Length)];
		}
		if(enm==enemies.cililian)
		{
			Enemy=cililian[Random.Range(0,cililian.Length)];
		}
		if(enm==enemies.prissioner)
		{
			Enemy=prissioner[Random.Range(0,prissioner.Length)];
		}
		if(enm==enemies.civilainFemales)
		{
			Enemy=civilainFemales[Random.Range(0,civilainFemales.Length)];
		}

		for(int i=0;i<AllCivilians.Length;i++)
		{
			// Entry i spawns at spawnPoints[i], so spawnPoints needs at least as many entries as
			// AllCivilians.
			GameObject npc=Instantiate(AllCivilians[i],spawnPoints[i].transform.position,spawnPoints[i].transform.rotation);
			// Instantiate adds a (Clone) suffix to copies, so a chosen prefab named Guard matches
			// a spawned Guard(Clone). If the chosen prefab is not in AllCivilians, no spawn is
			// tagged Enemy.
			if(npc.name==Enemy.name+"(Clone)")
			{
				npc.gameObject.tag="Enemy";
				// From level 6 on, the marked enemy gets 15 more hp; for example, 100 becomes 115.
				if(PlayerPrefs.GetInt("Level")>5)
				{
					npc.GetComponent<Status>().hp=npc.GetComponent<Status>().hp+15;
				}
			}
			else
			{
				npc.gameObject.tag="Untagged";
			}
		}

		ObjectiveText.text="Find and Kill "+Enemy.name;
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
