using UnityEngine;

/// <summary>
/// Destroys its object after countMax frames. A countMax of 0 or less never matches, because the
/// counter reaches 1 on the first frame.
/// </summary>
public class SelfDestruct : MonoBehaviour {

	public int countMax;
	private int counter;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	counter++;
	
	if(counter == countMax)
	{
	Destroy(gameObject);
	}
	}
}
