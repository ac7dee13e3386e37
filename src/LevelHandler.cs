/*
 * Builds the level select screen from the saved "Lock" value, the highest unlocked index. With
 * Lock set to 2, entries 0 to 2 show and their locks hide, and every later index shows its lock.
 * LoadLevel saves the chosen index as "Level" and loads the gameplay scene.
 */
using UnityEngine;

public class LevelHandler : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	private  int levelNumber;
	public GameObject[] Locks;
    public GameObject LoadingPanel;
	void Start () 
	{
		levelNumber=PlayerPrefs.GetInt("Lock");
		for(int i=0;i<=levelNumber;i++)
		{
			Levels[i].SetActive(true);
			Locks[i].SetActive(false);
		}
		for(int i=levelNumber+1;i<Locks.Length;i++)
		{
		    Levels[i].SetActive(false);
			Locks[i].SetActive(true);
		}
	}
    public void LoadLevel(int OpenLevel)
    {
        PlayerPrefs.SetInt("Level", OpenLevel);
        LoadingPanel.SetActive(true);
        Application.LoadLevel("gamePlay");
    }

	// Update is called once per frame
	void Update () 
	{
	
	}
}
