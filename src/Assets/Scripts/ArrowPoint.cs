/*
 * Rotates this arrow about the z axis to point at a guide target chosen by the global quest stage,
 * and hides its sprite when no stage needs guidance. Both target positions are read once in Start,
 * so later moves of those objects are not followed.
 */
using UnityEngine;

public class ArrowPoint : MonoBehaviour {

	public Transform tutTransform;
	
	//Global Script
	private globalScript globalVars;
	private Vector3 tutPosition;
	private Vector3 piratePosition;
	
	private SpriteRenderer arrowSprite;
	
	// Use this for initialization
	void Start () 
	{
	tutPosition = tutTransform.position;
	piratePosition = GameObject.Find("PirateArea").transform.position;
	
	arrowSprite = GetComponentInChildren<SpriteRenderer>();
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(globalVars.startQuestStage == 0)
		{
		// This is the vector from the arrow to the target, and Atan2 turns it into a z angle: a
		// target straight above gives (0, 1) and 90 degrees.
		Vector3 difference = -(transform.position - tutPosition);
		float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);
		arrowSprite.enabled = true;
		}
		
		
		else if(globalVars.startQuestStage == 2)
		{
		Vector3 difference = -(transform.position - piratePosition);
		float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);
		arrowSprite.enabled = true;
		}
		
		else
		{
			arrowSprite.enabled = false;
		}
	}
}
