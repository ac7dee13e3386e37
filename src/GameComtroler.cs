/*
 * Runs the gameplay scene's pause and scene buttons and routes level input. The saved "Level"
 * value picks which entry of Levels is active and which entry of Controlers gets the fire, zoom
 * and gun-switch messages. Both arrays therefore need an entry at that index.
 */
using UnityEngine;

public class GameComtroler : MonoBehaviour {
    public GameObject[] Levels;
    public GameObject[] Controlers;
    public GameObject ingamePanel, pausePanel;
   
	// Use this for initialization
	void Start () {
        ads.LoadAd();
        Monotization.LoadAds();
		Debug.Log("Level: "+PlayerPrefs.GetInt("Level"));
	    for(int i=0;i<Levels.Length;i++)
	    {
	        if(i==PlayerPrefs.GetInt("Level"))
	        {
	            Levels[i].SetActive(true);
	        }
	        else
	        {
	            Levels[i].SetActive(false);
	        }
	    }
	}
    public void Pause()
    {
        Monotization.ShowAds();
        Time.timeScale = 0;
        ingamePanel.SetActive(false);
        pausePanel.SetActive(true);
        ads.ShowAd();
		Monotization.LoadAds();
    }

    public void resume()
    {
		Monotization.LoadAds();
        Time.timeScale = 1;
        ingamePanel.SetActive(true);
        pausePanel.SetActive(false);

    }
    public void ChangeGun()
    {

        Controlers[PlayerPrefs.GetInt("Level")].SendMessage("switchgun");
    }
    public void Home()
    {
       
        Monotization.ShowAds();
        Time.timeScale = 1;
        Application.LoadLevel("mainmenu");
    }
    public void Replay()
    {
        Monotization.ShowAds();
        // Level is lowered by one before the reload because winning has already moved the saved
        // Level on, so Replay from the complete panel reopens the level just won. For example,
        // winning level 4 stores 5, and Replay stores 4 again.
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level")-1);
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Next()
    {
        Monotization.ShowAds();
        Time.timeScale = 1;
        // Next only reloads the scene, because the saved Level was already moved on when the level
        // was won.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void fire()
    {
        Controlers[PlayerPrefs.GetInt("Level")].SendMessage("ShootButtonClick");
    }
    public void zoom()
    {
        Controlers[PlayerPrefs.GetInt("Level")].SendMessage("AimButtonClick");
    }
    // Update is called once per frame
    void Update () 
	{
	
	}
}
