/*
 * Sets the objective text for the saved level and, every frame, decides that level's win or loss
 * from which enemy references are gone. A destroyed Unity object compares as false, so !enemy
 * holds once that enemy is killed. A win shows the complete panel and a loss shows the fail panel.
 * Both hide the in-game panel and set time scale to 0.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

    public GameObject completePanel;
	public GameObject inGamePanel;
	public GameObject FailPanel;
	public GameObject enemy;
	public GameObject enemy1;
	public GameObject enemy2;
	private int levelnumber;
	private bool won;
	public UnityEngine.UI.Text Objective;
    ads adObj;

	void Start () 
	{
        adObj=new ads();
        ads.LoadAd();
		// levelnumber is read only once, so the Level value saved on a win does not change which
		// rules apply while this scene is still loaded.
		levelnumber=PlayerPrefs.GetInt("Level");
        // Levels 0 to 13 each have text. Any other saved value leaves Objective as it was set in
        // the scene.
        switch (levelnumber)
        {
		case 0:
			Objective.text="Kill The Prisioner";
			break;
		case 1:Objective.text="Kill The Lady";
			break;
		case 2:
			Objective.text="Kill The Prisioner And His Companion";
			break;
		case 3:
			Objective.text="Kill The Boy before he hurts the Old Lady";
			break;
		case 4:
			Objective.text="Kill The Suppliers";
			break;
		case 5:
			Objective.text="Kill The Exporter";
			break;
		case 6:
			Objective.text="Kill The Eporter And The supplier";
			break;
		case 7:
			Objective.text="Kill The Prisioner";
			break;
		case 8:
			Objective.text="Kill The Lady";
			break;
		case 9:
			Objective.text="Kill The Prisioner And His Companion";
			break;
		case 10:
			Objective.text="Kill The Prisioner And His Companion";
			break;
		case 11:
			Objective.text="Kill The Boy before he hurts the Old Lady";
			break;
		case 12:
			Objective.text="Kill The Supplier";
			break;
		case 13:
			Objective.text="Kill The Eporter And The supplier";
			break;
           
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        switch (levelnumber)
        {
            // Update keeps running when time scale is 0. So once a condition below holds, its
            // lines run again on every later frame, including the ShowAd call.
            case 0:
                
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;
                }
                break;
            case 1:
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    ads.ShowAd();
                    Time.timeScale = 0;
                }
                break;
            case 2:
                // Both enemy and enemy1 must be gone to win here, in either order.
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;
                }
                break;
            case 3:
                // A protect level: enemy must die, and the fail panel shows once enemy1 is
                // destroyed. The two checks are separate ifs, not else-if, so both are tested
                // every frame.
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;
                }
                if (!enemy1)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }

                break;
            case 4:
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }
                break;
            case 5:
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }
                // Level 5 fails if either enemy1 or enemy2 is destroyed, so those two must survive
                // while enemy dies.
                if (!enemy1 || !enemy2)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }

                break;
            case 6:
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }
                // Level 6 is won when enemy and enemy1 are dead and lost when enemy2 is destroyed.
                if (!enemy2)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    Time.timeScale = 0;
                    ads.ShowAd();

                }
                break;
            case 7:
                
                // Levels 7, 8, 9 and 11 use the same win checks as earlier levels but call no ad.
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                break;
            case 8:
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                break;
            case 9:
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                break;
            case 10:
                // Level 10 uses the level 3 rule: enemy1 must survive while enemy dies. Only the
                // fail branch calls ShowAd.
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                if (!enemy1)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;
                }

                break;
            case 11:
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                break;
            case 12:
                // Level 12 uses the level 5 rule: enemy must die while enemy1 and enemy2 survive.
                if (!enemy)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                if (!enemy1 || !enemy2)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;

                }

                break;
            case 13:
                // Level 13 uses the level 6 rule: kill enemy and enemy1 while enemy2 survives.
                if (!enemy && !enemy1)
                {
                    inGamePanel.SetActive(false);
                    completePanel.SetActive(true);
                    Time.timeScale = 0;
                }
                if (!enemy2)
                {
                    inGamePanel.SetActive(false);
                    FailPanel.SetActive(true);
                    ads.ShowAd();

                    Time.timeScale = 0;
                }
                break;
	}
        // The first frame the complete panel shows, "Level" moves on to the next level and "Lock"
        // is raised to it, for Next, Replay and the level select.
        if (completePanel.activeSelf && !won)
        {
            // Setting won first means the save runs once, even though the complete panel stays
            // active on every later frame.
            won = true;
            // For example, winning level 5 stores Level 6 and raises Lock to 6 unless it was
            // already higher. Level 13 is the cap, so winning it stores 13 again.
            int next = System.Math.Min(levelnumber + 1, 13);
            PlayerPrefs.SetInt("Level", next);
            PlayerPrefs.SetInt("Lock", System.Math.Max(PlayerPrefs.GetInt("Lock"), next));
        }
	}
}
