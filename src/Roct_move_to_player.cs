/*
 * Homing projectile that moves toward and faces the object tagged Player each frame. It destroys
 * itself after a 40 second countdown, on touching any trigger collider, or when hit by particles.
 * Touching the player also calls helth(-25) on the player's Contral_of_plan.
 */
using UnityEngine;


public class Roct_move_to_player : MonoBehaviour
{

    private GameObject player;
	[SerializeField] private float speed =2f;
	/// <summary>
	/// Seconds left before self-destruct, reduced by Time.deltaTime in Update.
	/// </summary>
	float Destry_time =40f;
	// Start is called before the first frame update
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
	}

	// Update is called once per frame
	void Update()
	{
		// The player is looked up again every frame, so the projectile stops moving once no
		// Player-tagged object exists, but its countdown keeps running.
		player = GameObject.FindGameObjectWithTag("Player");
		if (player!=null)
		{
		    transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
		    transform.LookAt(player.transform);
		}
		Destry_time -=Time.deltaTime ;
		if (Destry_time<0){explod();}
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "Player")
		{
			Contral_of_plan c = other.GetComponent<Contral_of_plan>();
			c.helth (-25);
			Destroy(gameObject);
		}
		else if (other.tag == "Wall")
		{
			Destroy(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
		explod();
	}
	void OnParticleCollision(GameObject other){
		Destroy(gameObject);
	}
	void explod()
	{
		Destroy(gameObject);
	}
}
