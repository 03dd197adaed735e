using UnityEngine;

public class energyControl : MonoBehaviour {

	PlayerControl playerVars;
	// Use this for initialization
	public float x;
	void Start () 
	{
	playerVars = GameObject.Find("Player").GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Bar width is energy divided by x. With x = 75, full energy gives a scale of 1.
		transform.localScale = new Vector3(playerVars.energyPlayer/x, 0.5f, 1);
	}
}
