/*
 * Slides a message panel down and back up by 1.8 local units per frame, with the mode picked by
 * uberStage, which PlayerControl sets. Mode 0 shows it once, holding it from frame 30 to frame
 * 400. Mode 1 opens it and holds it while set. Mode 2 raises it for about 30 frames and ends in
 * stage 3.
 */
using UnityEngine;
using System.Collections;

public class GuiTop : MonoBehaviour {

	int stage;
	int stageTimer;
	int closeTimer;
	
	public int uberStage;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(uberStage == 0)
		{
			if(stage == 0 && stageTimer < 30)
			{
				transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - 1.8f);
			}
			if(stageTimer >= 30 && stage == 0)
			{
			stage = 1;
			}
			
			if(stage == 1 && stageTimer >= 400)
			{
				stage = 2;	
			}
			
			if(stage == 2)
			{
				transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + 1.8f);
			}				

			if(stage == 2 && stageTimer >= 430)
			{
				stage = 3;	
			}
			
	
			if(stage != 3)
			{
				stageTimer++;
			}
		}
		
	if(uberStage == 1)
		{
			// Restarts the slide-down when the panel is reopened after a close.
			if(stage == 3)
			{
				stage = 0;
				stageTimer = 0;
			}
			
			if(stage == 0 && stageTimer < 30)
			{
				transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - 1.8f);
			}
			if(stageTimer >= 30 && stage == 0)
			{
			stage = 1;	
			}
			stageTimer++;

			// Cleared while open, so a later close always starts its 30-frame count from zero.
			closeTimer = 0;
		}
		
		if(uberStage == 2)
		{
			if(stage == 1)
			{
			transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + 1.8f);
			}
			if(closeTimer >= 30)
			{
				stage = 3;
			}
			closeTimer++;

			
		}
		
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(5);
	}
}
