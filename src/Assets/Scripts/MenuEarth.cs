using UnityEngine;

public class MenuEarth : MonoBehaviour {

	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Moves by a fixed amount per frame, so the drift speed depends on the frame rate.
	transform.Translate(new Vector2(-0.001f, 0));
	}
}
