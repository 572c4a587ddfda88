/*
 * On trigger contact with the Player-tagged object, sets its Contral_of_plan speed to 0. If that
 * speed was above 15, it also applies helth(-20). The player is looked up once, in Start.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Wall_destroy : MonoBehaviour
{
	Contral_of_plan get_player_speed;
	private GameObject player;
	
	// Start is called before the first frame update
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		get_player_speed = player.GetComponent<Contral_of_plan>();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// A hit at exactly 15 stops the player without damage.
			if (get_player_speed.speed > 15f)
			{
				get_player_speed.speed = 0;
				get_player_speed.helth(-20);
			}
			else
			{
				get_player_speed.speed = 0;
			}
		}
	}

	void OnParticleCollision(GameObject other)
	{
	}

	
}
