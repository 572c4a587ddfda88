using UnityEngine;

public class Smallcar : MonoBehaviour
{
	private GameObject player;
	[SerializeField] private float distance;
	ParticleSystem p;
	[SerializeField] private float minedistance =10f;
	// Use this for initialization
	void Start()
	{
		p = GetComponent<ParticleSystem>();
		// Held paused until the player comes within range.
		p.Pause(true);
		player = GameObject.FindGameObjectWithTag("Player");
	}

	// Update is called once per frame
	void Update()
	{
		// The player is looked up only in Start; once it is destroyed the car stops.
		if (player == null) return;
		distance = Vector3.Distance (transform.position, player.transform.position);
		// Fires only inside minedistance; leaving range stops emission and clears live particles.
		if (Vector3.Distance (transform.position, player.transform.position) < minedistance)
		{
			transform.LookAt(player.transform.position);
			p.Play(true);
		
}
		else
		{
			p.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
		}
	}
}
