/*
 * Moves a background layer at a fraction of a followed transform's position; a parDegree of 4 maps
 * x = 20 to 5, so the layer drifts slower.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {

	public Transform bgFollow;
	public float parDegree;

	private Vector3 startPosition;
	
	void Start () 
	{
	startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
	transform.position = new Vector3(bgFollow.position.x/parDegree, bgFollow.position.y/parDegree, 0);
	}
}
