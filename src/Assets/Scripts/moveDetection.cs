using UnityEngine;

/// <summary>
/// Adds no behaviour, since both Unity callbacks are empty.
/// </summary>
public class moveDetection : MonoBehaviour {

	// Use this for initialization
	
	private GameObject thePlayer;
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
