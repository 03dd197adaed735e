/*
 * Shows the tutorial line for quest stages 1 and 2 and blanks it to a single space at stage 3; at
 * stage 0 or any other value the text is left as it is.
 */
using UnityEngine;

public class TutorialText : MonoBehaviour {

	private globalScript globalVars;
	// Use this for initialization
	private UnityEngine.UI.Text txt;
	
	void Start () 
	{
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	txt = GetComponent<UnityEngine.UI.Text>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(globalVars.startQuestStage == 1)
	{
	txt.text = "TO BUY SOMETHING AT STATION, PRESS ON NEEDED ITEM. TO PROCEED, BUY WINGS EXTENSION";
	}
	if(globalVars.startQuestStage == 2)
	{
	txt.text = "THERE IS INCOMING DISTRESS SIGNAL! SOMEBODY HAVE BEEN ATTACKED BY PIRATES. LET'S GO CHECK, IF WE CAN HELP";
	}
	
	if(globalVars.startQuestStage == 3)
	{
		txt.text = " ";
	}
	}
}
