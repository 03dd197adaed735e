using UnityEngine;

public class isInstalled : MonoBehaviour {

	// Use this for initialization
	private globalScript globalVars;
	private SpriteRenderer spr;
	void Start () 
	{
	spr = GetComponent<SpriteRenderer>();
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Shows the sprite only once wings have been bought.
	if(globalVars.wingsAre)
	{
	spr.enabled = true;
	}
	else
	{
	spr.enabled =false;	
	}
	}
}
