/*
 * Flies the player's plane and tracks its fuel (maxjar) and health. Each frame the plane moves
 * forward at speed, turns with the input axes, and reads a single touch: a quick vertical swipe
 * changes speed in steps of 5. Fuel drains by one per second. Damage flashes a screen tint that
 * fades as t decreases. Other scripts change health through helth and fuel through rfilltank. When
 * either value reaches zero, playerdie is invoked.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.Assertions;
using UnityEngine.Events;
public class Contral_of_plan : MonoBehaviour
{
    [SerializeField] Slider jar;
    [SerializeField] Slider tol;
    [SerializeField] public float maxjar =200f;
    Rigidbody rg;
    [SerializeField] public float speed = 5f;
    [SerializeField] float rotatinx;
     float rotatiny;
    float rotatinz;

    float swipeDistance;
    float swipetime;
    float starttime;
    float endtime;
    Touch touch;
    Vector3 startpos;
    Vector3 endpos;
    [SerializeField] float maxspeed = 20f;
    [SerializeField] float minspeed = 1f;
    [SerializeField] float maxTime = 3f;
    [SerializeField] float minSwpeDist = 3f;
    float rotatHorizontal;
    float rotatVertical;
   [SerializeField] public int heth_of_player= 100;
    int max_heth_of_player = 100;
    int min_heth_of_player= 0;
    public Image dethscreen;
    public Color startcolor;
    public Color endcolor;
    public float t;
    public UnityEvent playerdie;

    // Start is called before the first frame update
    void Start()
    {
        t = 0;
        GameObject sljar = GameObject.Find("Sliderjar");
        GameObject sltol = GameObject.Find("Slidertol");
        jar = sljar.GetComponent<Slider>();
        tol = sltol.GetComponent<Slider>();
        jar.normalizedValue = maxjar;
        tol.normalizedValue = max_heth_of_player;
    }

    // Update is called once per frame
    void Update()
    {
       
        Speedometer.showSpeed(speed, 0, 20);
        // Fuel drains by one unit per second, so a full 200 lasts 200 seconds with no refill.
        maxjar = maxjar - Time.deltaTime;
        jar.value = maxjar ;
        controllof();
        tol.value = heth_of_player;
        if (t >0)
        {
            t -= Time.deltaTime;
        }
        // Color.Lerp clamps t to 0–1, so a t that dips just below zero still shows startcolor.
        dethscreen.color = Color.Lerp(startcolor, endcolor, t);
        if (maxjar <= 0 || heth_of_player <= 0)
        {
            // This check runs every frame, so playerdie is invoked again each frame while fuel or
            // health stays at or below zero.
            getkilled();
        }

    }
    private void controllof()
    {
        transform.position += transform.forward * Time.deltaTime * speed;

        // The axes are scaled by 2 per frame with no deltaTime, so the turn rate depends on frame
        // rate.
        transform.Rotate(-CrossPlatformInputManager.GetAxis("Vertical") * 2, CrossPlatformInputManager.GetAxis("Horizontal") * 2, 0);
        if (Input.touchCount > 0)
        {
            touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                starttime = Time.time;
                startpos = touch.position;
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                endtime = Time.time;
                endpos = touch.position;
                swipeDistance = (endpos - startpos).magnitude;
                swipetime = endtime - starttime;

                // A swipe counts only if it took under maxTime seconds and travelled more than
                // minSwpeDist pixels. With the defaults, a 1 s drag of 50 px counts and a 4 s drag
                // does not.
                if (swipetime < maxTime && swipeDistance > minSwpeDist)
                {
                    swipe();
                }

            }
        }
    }
    private void swipe()
    {

        Vector2 distance = endpos - startpos;
        // Mostly horizontal swipes are ignored. Only the vertical part changes speed.
        if (Mathf.Abs(distance.x) < Mathf.Abs(distance.y))
        {
            if (distance.y > 0)
            {
                // The check comes before the step up, so speed can go past maxspeed from a speed
                // off the steps of 5; from 5 with maxspeed 20 it goes 10, 15, 20. A step down
                // that would go below minspeed is not taken, so from 5 it stays at 5.
                if (speed < maxspeed)
                {
                    speed = speed + 5;
                }
            }
            else if (distance.y < 0)
            {
                if (speed - 5 >= minspeed)
                {
                    speed = speed - 5;
                }
            }
        }

    }
    public void helth(int dameg)
    {
        Vibration.Vibrate(50);
        t = .8f;
        dethscreen.color = Color.Lerp(startcolor, endcolor, t);
        // Positive values heal and negative values damage. The result is clamped to 0–100, so 95 +
        // 75 becomes 100 and 5 − 10 becomes 0.
        heth_of_player =heth_of_player + dameg;
        if (heth_of_player > max_heth_of_player)
        {
            heth_of_player = max_heth_of_player;
        }
        if (heth_of_player < min_heth_of_player)
        {
            heth_of_player = min_heth_of_player;
        }
       
    }
    private void OnParticleCollision(GameObject other)
    {
        // Each particle collision reported for this plane costs 2 health.
        helth(-2);
    }
    public void rfilltank()
    {
        maxjar += 100;
        // A refill adds 100, capped at 200, so 150 becomes 200.
        if (maxjar > 200)
        {
            maxjar = 200;
        }
        jar.value = maxjar;
    }
    public void getkilled()
    {
        playerdie.Invoke();
        
        
    }
}
