/*
 * Holds play until StartGame hides the objective panel, turns on the TimeController and restores
 * normal time scale. It also re-shows the canvas 3 seconds after finding it hidden.
 */
using UnityEngine;

public class GUIManger : MonoBehaviour {

	// Use this for initialization
	public GameObject objectivePanel;
	public GameObject TimerObject;
    public GameObject Canvas;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        if(!Canvas.activeSelf)
        {
            Invoke("trunOnCanvas", 3f);
        }
	}
    void trunOnCanvas()
    {
        Canvas.SetActive(true);
    }
	public void StartGame()
	{
		objectivePanel.SetActive(false);
		TimerObject.GetComponent<TimeController>().enabled=true;
		Time.timeScale=1;
	}
}
