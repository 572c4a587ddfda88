/*
 * Plays this object's and nextgun's particle systems, plus a sound, from the press to the release
 * of the Jump button. While the button is held, it drains a static ammo pool that starts at 1000.
 * The floored ammo count is shown on a Text. At 5 or below, the pool is set to 0 and both effects
 * stop. refill adds ammo, capped at 1000.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class Start_fire : MonoBehaviour
{
    ParticleSystem p;
    public bool fir;
    public bool stopfir;
    public GameObject nextgun;
    ParticleSystem pnexgun;
    /// <summary>
    /// Static, so refill can change it without an instance. Start resets it to maxpult.
    /// </summary>
    public static float pult_you_have =0;
    private float maxpult = 1000;
    public Text gun;
    public AudioSource ganshotsound;
	// Use this for initialization
	void Start()
	{
		p = GetComponent<ParticleSystem>();
		pnexgun = nextgun.GetComponent<ParticleSystem>();
		p.Pause(true);
		pnexgun.Pause(true);
		pult_you_have = maxpult;
	}


	// Update is called once per frame
	void Update()
	{
		
		gun.text = Mathf.FloorToInt(pult_you_have) + " ";
			fir = CrossPlatformInputManager.GetButtonDown("Jump");
			stopfir = CrossPlatformInputManager.GetButtonUp("Jump");
	

		if (pult_you_have <= 5)
		{
			pult_you_have = 0;
			pnexgun.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
			p.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
		}
		// Firing starts only on the press frame. If a press comes with 5 or less, nothing plays
		// until the button is pressed again after a refill.
		if (fir && pult_you_have >5 )
		{
			ganshotsound.Play();
			pnexgun.Play(true);
			p.Play(true);
		}
		if (stopfir)
		{
			if (ganshotsound.isPlaying)
			{
				ganshotsound.Stop();
			}
			pnexgun.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
			p.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
		}

		if (CrossPlatformInputManager.GetButton("Jump"))
		{
			if (pult_you_have > 5)
			{
				// At 20 per second, a full pool of 1000 lasts 50 seconds of holding. At 60 fps,
				// each frame removes about 0.33.
				pult_you_have -= Time.deltaTime *20;
			}

			gun.text = Mathf.FloorToInt(pult_you_have) + " ";
		}
	}
	public static void refill(float pult)
	{
		pult_you_have += pult;
		if (pult_you_have > 1000)
		{
			pult_you_have = 1000;
		}
	}
}
