/*
 * Drives an enemy ship that turns toward the player each frame. Only while the player is inside
 * radiusDetect does it fire paired shots when its forward rays hit the player and thrust forward
 * harder the farther away the player is. When health drops to zero or below it adds to the global
 * piratesDown count and destroys itself.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	// Use this for initialization
	public float speed = 2;
	public int health = 50;
	
	private Transform playerTransform;
	
	public Transform gunPlaceOne;
	public Transform gunPlaceTwo;
	
	public GameObject gunProj;
	
	private globalScript globalVars;
	
	private bool canAttack;
	public LayerMask playerMask;
	public float radiusDetect;
	
	/// <summary>
	/// -1 means idle; a burst counts up from 2 to 30 and then returns to -1.
	/// </summary>
	private int attackCounter = -1;
	
	private Quaternion startRotation;
	
	void Start () 
	{
	startRotation = transform.rotation;
	playerTransform = GameObject.Find("Player").transform;
	
	globalVars = GameObject.Find("Globateer").GetComponent<globalScript>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 forwardRay = transform.TransformDirection(Vector2.right)*10;
		Vector3 difference = -(transform.position - playerTransform.position);
		float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;

		Quaternion target = Quaternion.AngleAxis(rotationZ, Vector3.forward);

		// speed is used as the Slerp fraction, which Slerp clamps to 1, so a value of 1 or more
		// turns instantly.
		transform.rotation = Quaternion.Slerp(transform.rotation, target, speed);
		
			
		if(Physics2D.OverlapCircle(transform.position, radiusDetect, playerMask))
		{

		if(Physics2D.Raycast(gunPlaceOne.position, forwardRay, 10, playerMask) || Physics2D.Raycast(gunPlaceTwo.position, forwardRay, 1, playerMask))
		{	
			canAttack  = true;

		}
		//If Player isn't in raycast, dont' do shit
		else
		{
			canAttack = false;
		}
	
	
		if(canAttack && attackCounter == -1)
		{
			attackCounter = 1;
		}
		
		if(attackCounter > -1)
		{
		attackCounter += 1;
		}
		
		if(attackCounter == 31)
		{
		attackCounter = -1;
		}
		
		// Fires both guns at counts 15 and 30, two volleys per burst; -1 % 15 is -1 in C#, so the
		// idle state never fires.
		if(attackCounter%15 == 0)
		{
		Instantiate(gunProj, gunPlaceOne.position, transform.rotation);
		Instantiate(gunProj, gunPlaceTwo.position, transform.rotation);
		}

		float distanceToPlayer = Mathf.Sqrt(Mathf.Pow( transform.position.x - playerTransform.position.x,2 ) + Mathf.Pow ( transform.position.y - playerTransform.position.y, 2 ) );
		
		// Local right faces the player after the rotation above, so a player 4 units away gets a
		// push of 60.
		rigidbody2D.AddRelativeForce(Vector2.right*distanceToPlayer*15);
		}
	if(health <= 0)
	{
	globalVars.piratesDown++;
	Destroy(gameObject);
	}
	}
	
	void OnDrawGizmosSelected()
	{
		// Draws the 10 unit long gun rays and the detection radius in red
		Gizmos.color = Color.red;
		Vector3 forwardRay = transform.TransformDirection(Vector2.right)*10;
		
		Gizmos.DrawRay(gunPlaceOne.position, forwardRay);
		Gizmos.DrawRay(gunPlaceTwo.position, forwardRay);
		Gizmos.DrawWireSphere (transform.position, radiusDetect);
	}
}
