using UnityEngine;

public class startButton : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Loads build scene 1, the same scene PlayerControl loads when health runs out.
	/// </summary>
	void SwapRoom()
	{
	Application.LoadLevel(1);
	}
}
