/*
 * Moves an enemy shot 1/3 unit per frame along its local right for 60 frames, about 20 units. On
 * touching the player within 0.2 units it spawns a hit effect, takes 1 health and destroys itself.
 */
using UnityEngine;

public class PirateShot : MonoBehaviour {

	public LayerMask playerMask;
	
	private int count;
	
	public GameObject hitEffect;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	transform.Translate(Vector2.right/3);
	count++;
	if(count == 60)
	{
	Destroy(gameObject);
	}
	
	if(Physics2D.OverlapCircle(transform.position, 0.2f, playerMask))
	{
	Instantiate(hitEffect, transform.position, transform.rotation);
	PlayerControl playerVars = GameObject.Find("Player").GetComponent<PlayerControl>();
	playerVars.healthPlayer -= 1;
	Destroy(gameObject);
	}
	}
}
