/*
 * Each time it is enabled, fills the trade panel with tradeItem entries as children. It adds one
 * entry per non-zero station slot in stOneIDs for buying and, if the player holds anything, one
 * per non-zero inventory slot for selling. Entries stack 50 units apart by slot index, so empty
 * slots leave gaps, and each records that index in stInvToClose for buyStuff to clear later.
 */
using UnityEngine;

public class TradeControl : MonoBehaviour {

	private globalScript globalVars;
	public GameObject tradeItem;
	
	public Transform itemPos;
	public Transform itemBPos;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void OnEnable()
	{
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	
	//Spawn Buying Thingslol
		for(int i = 0; i < globalVars.stOneIDs.Length; i++)
		{
		if(globalVars.stOneIDs[i] > 0)
		{
		Vector2 itemObjPos = new Vector2(itemBPos.position.x, itemBPos.position.y-50*i);
		GameObject buyItem = Instantiate(tradeItem, itemObjPos, transform.rotation) as GameObject;
		buyItem.transform.SetParent(transform);
		buyStuff buyThis = buyItem.GetComponent<buyStuff>();

		buyThis.idItem = globalVars.stOneIDs[i];
		buyThis.stInvToClose = i;
		
		// false marks a station item that the player buys.
		buyThis.forSale = false;

		}
		}
	
		
		if(globalVars.curInventory > 0)
		{
		//Spawn Selling Thingslol
		for(int i = 0; i < globalVars.maxInventory; i++)
		{
			if(globalVars.invArray[i] != 0)
			{
				Vector2 itemObjPos = new Vector2(itemPos.position.x, itemPos.position.y-50*i);
				GameObject sellItem = Instantiate(tradeItem, itemObjPos, transform.rotation) as GameObject;
				sellItem.transform.SetParent(transform);
				buyStuff sellThis = sellItem.GetComponent<buyStuff>();
				
				sellThis.idItem = globalVars.invArray[i];
				sellThis.stInvToClose = i;
				sellThis.forSale = true;
			}
		
		}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
