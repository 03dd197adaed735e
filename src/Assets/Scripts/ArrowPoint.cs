using UnityEngine;

public class ArrowPoint : MonoBehaviour {

	public Transform tutTransform;
	
	//Global Script
	private globalScript globalVars;
	private Vector3 tempVector;
	private Vector3 tempVector2;
	
	private SpriteRenderer sprTo;
	
	// Use this for initialization
	void Start () 
	{
	tempVector = tutTransform.position;
	tempVector2 = GameObject.Find("PirateArea").transform.position;
	
	sprTo = GetComponentInChildren<SpriteRenderer>();
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(globalVars.startQuestStage == 0)
		{
		Vector3 difference = -(transform.position - tempVector);
		float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);
		sprTo.enabled = true;
		}
		
		
		else if(globalVars.startQuestStage == 2)
		{
		Vector3 difference = -(transform.position - tempVector2);
		float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);
		sprTo.enabled = true;
		}
		
		else
		{
			sprTo.enabled = false;
		}
	}
}
