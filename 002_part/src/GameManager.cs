using UnityEngine;

public class GameManager : MonoBehaviour {

	// Use this for initialization
	public GameObject[] spawnPoints;
	/// <summary>
	/// Each role array lists candidate targets; AllCivilians and spawnPoints must be the same
	/// length, paired by index.
	/// </summary>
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
		// Random.Range with int bounds excludes the maximum, so only the first four roles can be
		// picked here.
		enm=(enemies)Random.Range(0,4);
		if(enm==enemies.salesMan)
		{
			// The upper bound Length-1 is exclusive too, so the last entry of each array is never
			// chosen; an array of one gives index 0.
			Enemy=salesMan[Random.Range(0,salesMan.Length-1)];
		}
		if(enm==enemies.bussinesMan)
		{
			Enemy=bussinesMan[Random.Range(0,bussinesMan.Length-1)];
		}
		if(enm==enemies.bussinessManfemale)
		{
			Enemy=bussinessManfemale[Random.Range(0,bussinessManfemale.Length-1)];
		}
		if(enm==enemies.cililian)
		{
			Enemy=cililian[Random.Range(0,cililian.Length-1)];
		}
		if(enm==enemies.prissioner)
		{
			Enemy=prissioner[Random.Range(0,prissioner.Length-1)];
		}
		if(enm==enemies.civilainFemales)
		{
			Enemy=civilainFemales[Random.Range(0,civilainFemales.Length-1)];
		}

		for(int i=0;i<AllCivilians.Length;i++)
		{
			GameObject npc=Instantiate(AllCivilians[i],spawnPoints[i].transform.position,spawnPoints[i].transform.rotation);
			// The spawned clone is matched to the chosen target by its "(Clone)" name suffix.
			if(npc.name==Enemy.name+"(Clone)")
			{
				Enemy.gameObject.tag="Enemy";
				// From level 6 onward the chosen target gets 15 more hp.
				if(PlayerPrefs.GetInt("Level")>5)
				{
					Enemy.GetComponent<Status>().hp=Enemy.GetComponent<Status>().hp+15;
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
