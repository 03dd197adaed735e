using UnityEngine;

public class CameraMagic : MonoBehaviour {

	public Transform followTrans;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Keeps the camera's own z so it stays at its depth while tracking x and y.
		transform.position = new Vector3(followTrans.position.x, followTrans.position.y, transform.position.z);
	}
}
