using UnityEngine;

public class MenuRegulator : MonoBehaviour {

	// Use this for initialization
	public AudioClip menuTheme;
	
	public int menuStage;
	
	public GameObject menuPartOne;
	public GameObject menuPartTwo;
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Space advances the menu one way. Nothing here returns to stage 0.
		if(menuStage == 0 && Input.GetKey(KeyCode.Space))
		{
		menuStage = 1;
		}
	
		// Reapplied every frame while in stage 1.
		if(menuStage == 1)
		{
		menuPartOne.SetActive(false);
		menuPartTwo.SetActive(true);
		}
		
		
		
	}
}
