using UnityEngine;

public class moneyS : MonoBehaviour {

	// Use this for initialization
	private UnityEngine.UI.Text txt;
	private globalScript globalVars;
	void Start () 
	{
	txt = GetComponent<UnityEngine.UI.Text>();
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	// Rebuilt every frame, so money changes show on the next frame.
	txt.text = "$: " + globalVars.playerMoney;
	}
}
