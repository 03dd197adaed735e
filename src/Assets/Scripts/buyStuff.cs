/*
 * Represents one trade entry. Each frame it shows the item's name and cost from the global tables,
 * and its Sell method moves the item between the station and the player's inventory, updating
 * money and counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyStuff : MonoBehaviour {

	// Use this for initialization
	public int idItem;
	
	private string backText;
	private Text infoText;
	
	private globalScript globalVars;
	public int cost;
	
	/// <summary>
	/// Holds an index into stOneIDs for station items, or into invArray for the player's own items.
	/// </summary>
	public int stInvToClose;//For station's inventory to close
	
	private string itemName;
	
	public bool forSale;
	
	void Start () 
	{
	infoText = GetComponentInChildren<Text>();
	backText = infoText.text;
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(idItem == 0)
	{
		Destroy(gameObject);
	}
	
	itemName = globalVars.idName[idItem];
	// Refreshed each frame from the tables, so id 1 shows "Steel" and 300$.
	cost    = globalVars.idCost[idItem];
	
	infoText.text = itemName + "\n\n" + cost + "$";
	
	}
	
	public void SetSale(int idItemI)
	{
	
	idItem = idItemI;
	itemName = globalVars.idName[idItem];
	cost    = globalVars.idCost[idItem];
	forSale = true;
	}
	
	public void SetBuy(int idItemI)
	{
	
	idItem = idItemI;
	itemName = globalVars.idName[idItem];
	cost    = globalVars.idCost[idItem];
	forSale = false;
	}
	
	void Sell()
	{
	
		// Item id 2 is handled before the buy and sell branches: paying for it sets wingsAre,
		// which globalScript uses to move the quest from stage 1 to 2.
		if(idItem == 2 && cost <= globalVars.playerMoney)
		{
		globalVars.playerMoney -= cost;
		globalVars.stInv[1]--;
		globalVars.stOneIDs[stInvToClose] = 0;
		globalVars.wingsAre = true;
		Destroy(gameObject);
		return;

		}
		
		
		//IF we buy
		if(forSale == false)
		{
		
			if(globalVars.curInventory < globalVars.maxInventory && cost <= globalVars.playerMoney)
			{
			
			for(int i = 0; i < globalVars.maxInventory; i++)
			{
				if(globalVars.invArray[i] == 0)
				{
				globalVars.invArray[i] = idItem;
				globalVars.curInventory += 1;
				globalVars.playerMoney -= cost;
				globalVars.stInv[1]--;
				globalVars.stOneIDs[stInvToClose] = 0;
				Destroy(gameObject);
				break;
				}
			}
			
			}
			
		}
		else
		{
		//SELL
			for(int i = 0; i < globalVars.stOneIDs.Length; i++)
			{
				// Takes the first empty station slot; if there is none, nothing changes.
				if(globalVars.stOneIDs[i] == 0)
				{
					globalVars.stOneIDs[i] = idItem;
		
					globalVars.invArray[stInvToClose] = 0;
		
					globalVars.playerMoney += cost;
					globalVars.stInv[1]++;
					globalVars.curInventory--;
					Destroy(gameObject);
					break;
				}
			}
			
		}
		
	}

	void OnDisable()
	{
	// Entries live only while the panel is active, and enabling it again spawns fresh ones.
	Destroy(gameObject);
	}
}
