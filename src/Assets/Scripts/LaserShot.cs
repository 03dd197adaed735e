using UnityEngine;
using UnityEngine.UI;
public class LaserShot : MonoBehaviour
{
    int count;
    public LayerMask pirateMask;
    public GameObject hitEffect;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Moves a third of a unit per frame along local up, so 60 frames give 20 units of range at
        // any frame rate.
        transform.Translate(Vector2.up / 3); //lazer velocity
        count += 1;
        if (count == 60) //despawn shot after 60 frames
        {
            Destroy(gameObject);
        }
        //check collision with pirate, play destroy animation on hit
        Collider2D hit;
        if (hit = Physics2D.OverlapCircle(transform.position, 0.2f, pirateMask))
        {
            Instantiate(hitEffect, transform.position, transform.rotation);
            // Destroy is deferred to frame end, so the damage below still applies.
            Destroy(gameObject);
            if (hit.gameObject.GetComponent<EnemyAI>())
            {
                EnemyAI enemyAI = hit.gameObject.GetComponent<EnemyAI>();
                //subtract hp on pirate
                enemyAI.health -= 1;
            }
        }
    }
}
