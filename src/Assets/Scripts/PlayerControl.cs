/*
 * Flies the player ship from axis input and fires alternating lasers that spend energy. It also
 * handles docking: within 3 units of a station it shows a prompt through the top message panel,
 * opens the trade window on U and advances the quest from stage 0 to 1. While docked, steering and
 * firing stop until Escape undocks. Health at zero or below reloads scene 1.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

	public float maxTorque;
	public float maxSpeed;
	private int shotCount;
	
	public GameObject tWindow;
	private ParticleSystem trailShip;
	
	public float healthPlayer;
	public float energyPlayer;
	public GameObject laserProj;
	public Transform laserGunOne;
	public Transform laserGunTwo;
	
	private globalScript globalVars;
	
	private bool isDocked;
	
	private GuiTop messageDialog;
	private UnityEngine.UI.Text messageTxt;
	
	public LayerMask stationMask;
	// Use this for initialization
	void Start () 
	{
	messageTxt = GameObject.Find("messageText").GetComponent<UnityEngine.UI.Text>();
	trailShip = GetComponentInChildren<ParticleSystem>();
	messageDialog = GameObject.Find("messageBox").GetComponent<GuiTop>();
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(healthPlayer <= 0)
		{
			Application.LoadLevel(1);
		}
		
		//If not docked
		if(isDocked == false)
		{
			rigidbody2D.angularVelocity = maxTorque*Input.GetAxis("Horizontal");
		if(Input.GetAxis("Vertical") > 0 && trailShip.enableEmission == false)
		{
		trailShip.enableEmission = true;
		}
		if(Input.GetAxis("Vertical") <= 0 && trailShip.enableEmission == true)
		{
		trailShip.enableEmission = false;
		}

		if(Input.GetAxis("Vertical") > 0)
		{
		rigidbody2D.AddRelativeForce(Vector2.up*Input.GetAxis("Vertical")*maxSpeed);
		}
		else
		{
		// Reverse thrust is a tenth of forward thrust.
		rigidbody2D.AddRelativeForce(Vector2.up*Input.GetAxis("Vertical")*maxSpeed/10);
		}
		
		
		// Energy refills by 0.01 per frame while it is under 75.
		if(energyPlayer < 75)
		{
		energyPlayer += 0.01f;
		}
		
		if(Input.GetButton("Jump"))
		{
			// Holding Jump cycles shotCount from 0 to 9: gun one fires at 0 and gun two at 5, each
			// costing 0.1 energy, so there are two shots per 10 frames.
			if(shotCount == 10)
			{
				shotCount = 0;
			}
			if(shotCount == 0 && energyPlayer >= 0.1f)
			{
			Instantiate(laserProj, laserGunOne.position, transform.rotation);
			energyPlayer -= 0.1f;
			}
			if(shotCount == 5 && energyPlayer >= 0.1f)
			{
			Instantiate(laserProj, laserGunTwo.position, transform.rotation);
			energyPlayer -= 0.1f;
			}
			
		shotCount ++;
		}

		if(Input.GetButtonUp("Jump"))
		{
			// Resetting here lets the next press fire at once.
			shotCount = 0;
		}

		}
		
		//Radius Check for stations
		if(Physics2D.OverlapCircle(transform.position, 3, stationMask))
		{
			messageTxt.text = "PRESS 'U' TO DOCK";
			messageDialog.uberStage = 1;
			
			if(Input.GetKey(KeyCode.U) && !isDocked)
			{
				tWindow.SetActive(true);
				
				if(globalVars.startQuestStage == 0)
				{
					globalVars.startQuestStage = 1;
				}
				
				isDocked = true;
			}
		}//Radius Close
		
		else
		{
			// Only switches the panel from open to closing, so the close animation starts once per
			// exit.
			if(messageDialog.uberStage == 1)
			{messageDialog.uberStage = 2;
}
		}
		
		if(isDocked == true)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				UnDock();
			}
		}
	}
	
	void UnDock()
	{
	isDocked = false;
	tWindow.SetActive(false);
	}

}
