using UnityEngine;

public class PalyerSpawner : MonoBehaviour 
{
	public GameObject PlayerPrefab;
	public GameObject[] playerSpawnPoints;
	// Use this for initialization
	void Start () 
	{
		GameObject respawnPoint=playerSpawnPoints[Random.Range(0,playerSpawnPoints.Length)];
		
        // The player is found by the "Player" tag, and the PlayerPrefab field is overwritten.
        PlayerPrefab = GameObject.FindGameObjectWithTag("Player");
        Debug.Log("player : "+PlayerPrefab);
       PlayerPrefab.transform.position = Vector3.MoveTowards(transform.position, respawnPoint.transform.position, 1000);
		Vector3 playerRotation = PlayerPrefab.transform.eulerAngles; //<- returns a Vector3 that contains the rotation of the player
		playerRotation.x = respawnPoint.transform.eulerAngles.x; //<- sets the rotation on the X axis to the value of the spawn point
		playerRotation.y = respawnPoint.transform.eulerAngles.y ; //<- sets the rotation on the Y axis to the value of the spawn point
		playerRotation.z = respawnPoint.transform.eulerAngles.z; //<- sets the rotation on the Z axis to the value of the spawn point
		PlayerPrefab.transform.eulerAngles = playerRotation;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
