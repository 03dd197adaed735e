using UnityEngine;

public class healthControl : MonoBehaviour {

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
		// Bar width is health divided by x. For example, health 10 with x = 10 gives 1.
		transform.localScale = new Vector3(playerVars.healthPlayer/x, 0.5f, 1);
	}
}
