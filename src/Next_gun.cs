/*
 * Player's particle gun, fired with the "Jump" button or Space.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class Next_gun : MonoBehaviour
{
    ParticleSystem p;
    /// <summary>
    /// Static, so it is shared by every Next_gun. Nothing in this class sets it back to true once
    /// it is false.
    /// </summary>
    public static bool canfire = true;
    public bool fir;
    public bool stopfir;
    // Start is called before the first frame update
    void Start()
    {
        p = GetComponent<ParticleSystem>();
        p.Pause(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Start_fire.pult_you_have < 5)
        {
            // Below 5 in Start_fire.pult_you_have, the gun is disabled for later presses.
            canfire = false;
        }
         fir = CrossPlatformInputManager.GetButtonDown("Jump");
         stopfir = CrossPlatformInputManager.GetButtonUp("Jump");
        if (Input.GetKeyDown(KeyCode.Space) || fir)
        {

            if (canfire)
            {
                p.Play(true);
            }
            else
            {
                // StopEmittingAndClear also removes particles already in flight, so the shot
                // disappears at once.
                p.Stop(true,ParticleSystemStopBehavior.StopEmittingAndClear);
            }
            
        }
        if (Input.GetKeyUp(KeyCode.Space) || stopfir)
        {
            // Releasing the button stops the gun, so it fires only while held.
            p.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
        }

    }
}
