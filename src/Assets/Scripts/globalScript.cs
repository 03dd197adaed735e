using UnityEngine;

public class globalScript : MonoBehaviour {

	// Use this for initialization
	//Money Related
	public int playerMoney;
	/// <summary>
	/// Only the first maxInventory slots are used by trading.
	/// </summary>
	public int[] invArray = new int[10];
	public int maxInventory = 5;
	public int curInventory;

	/// <summary>
	/// Indexed by item id. Id 0 is the empty marker and costs 0.
	/// </summary>
	public string[] idName = new string[] {"-", "Steel", "UR MOMMA"};
	public int[] idCost = new int[] {0,300,600};

	//StationApeal
	public int[] stInv = new int[] {0,2,0,0,0};
	/// <summary>
	/// Station slots hold item ids, with 0 meaning empty.
	/// </summary>
	public int[] stOneIDs = new int[] {1,2,0,0,0};
	
	//Deal with Ship
	public bool wingsAre;
	public bool jokesAre;
	
	
	//Deal with quest And Guider
	public int startQuestStage;
	public int piratesDown;
	
	//Game Over Stuff
	public GameObject endUI;
	public GameObject endUI2;
	bool isPaused;
	void Start () 
	{
		//Reset Inventory
		for(int i = 0; i < maxInventory; i++)
		{
			invArray[i] = 0;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		//QUEST STUFF
		if(startQuestStage == 1)
		{
			if(wingsAre == true)
			{
				startQuestStage = 2;
			}
		}
		
		if(startQuestStage == 2)
		{
			// The stage advances only when the count is exactly 2.
			if(piratesDown == 2)
			{
				startQuestStage = 3;
				endUI.SetActive(true);
				endUI2.SetActive(true);
			}
		}
	}
	
	void StopTime()
	{
	isPaused = !isPaused;
	}
	
	/// <summary>
	/// Loads build scene 0.
	/// </summary>
	void NewGame()
	{
	Application.LoadLevel(0);
	}
}
