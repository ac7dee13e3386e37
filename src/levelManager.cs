using UnityEngine;

/// <summary>
/// Shows the complete panel once no "NewEnemy" objects remain.
/// </summary>
public class levelManager : MonoBehaviour {

    public GameObject completePanel;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
      Debug.Log(  GameObject.FindGameObjectsWithTag("NewEnemy").Length);
        // This runs every frame and searches the scene twice per frame.
        if (GameObject.FindGameObjectsWithTag("NewEnemy").Length == 0)
        {
            completePanel.SetActive(true);
            Time.timeScale = 0;
        }
	}
}
