/*
 * Drives the flying player: each frame it moves forward faster while any finger touches the
 * screen, steers sideways from device tilt inside a lane, and lets two UI drags raise or lower it
 * between height limits. Trigger contacts play sounds and set static flags that hudmanager reads
 * and clears: increasehealth for fruit and decreasehealth for obstacles, while boostscore reports
 * the touch boost. Start must run first, since it creates the audio sources and parents the glider
 * to charr.
 */
using UnityEngine;
using UnityEngine.UI;

public class flyingcontrols : MonoBehaviour
{    public Text fourx;
    public Transform glider;
    public Transform charr;
    public Slider upslider;
    public Slider downslider;
    public float a = 0.03f;
    public static bool decreasehealth;
    public static bool boostscore;
    public  static bool increasehealth = false;
    public AudioSource pickup;
    public AudioSource apple;
    public AudioSource obstackle;
    // Start is called before the first frame update
    void Start()
    {
        // Any inspector-assigned sources are replaced by new ones added here, each given a clip
        // from Resources/SFX.
        pickup = gameObject.AddComponent<AudioSource>();
        AudioClip pickupsound = (AudioClip)Resources.Load("SFX/coin");
        pickup.clip = pickupsound;

        apple = gameObject.AddComponent<AudioSource>();
        AudioClip applesound = (AudioClip)Resources.Load("SFX/apeat");
        apple.clip = applesound;


        obstackle = gameObject.AddComponent<AudioSource>();
        AudioClip obstaclesound = (AudioClip)Resources.Load("SFX/spid");
        obstackle.clip = obstaclesound;

        // Sits 0.14 below the glider and 0.08 further along z.
        transform.position = glider.transform.position - new Vector3(0f, 0.14f, -0.08f);
       glider.SetParent(charr);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Touching raises the forward step from 0.03 to 0.1 per frame.
            a = 0.1f;
            fourx.gameObject.SetActive(true);
            boostscore = true;
           }
        else
        {
            a = 0.03f;
            boostscore = false;
            fourx.gameObject.SetActive(false);
        }
        transform.Translate(0f, 0f, a);
        float tilt = Input.acceleration.x;

        if (transform.position.x > -0.6f)
        {
            if (transform.position.x < 0.6f)
            {
                // Tilt steers only while x is strictly inside -0.6 to 0.6; a tilt of 0.3 moves
                // 0.02 per frame.
                transform.Translate(tilt / 15f, 0f, 0f);
            }
        }

        if (transform.position.x < -0.6f)
        {
            tilt = tilt * 0f;
            // Past an edge, charr is nudged 0.01 per frame instead.
            charr.transform.Translate(-0.01f, 0f, 0f);
        }
        if (transform.position.x > 0.6f)
        {
            tilt = tilt * 0f;
            charr.transform.Translate(0.01f, 0f, 0f);
        }
        //slidercontrol
        upslider.value = Mathf.Lerp(upslider.value, 0f, 3f * Time.deltaTime);
        // Both sliders ease toward zero; at 60 fps each frame removes about 5 percent of the
        // value.
        downslider.value = Mathf.Lerp(downslider.value, 0f, 3f * Time.deltaTime);
    }

    public void onupdrag()
    {
        // Steps of 0.04 can end up to 0.04 past 1002.8; ondowndrag mirrors this at 999.2.
        if (transform.position.y < 1002.8f)
        {
            transform.Translate(0, 0.04f, 0);
        }
    }
    public void ondowndrag()
    {
        if (transform.position.y > 999.2f)
        {
            transform.Translate(0, -0.04f, 0);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("coin"))
        {
            pickup.Play();

        }
        if (other.gameObject.CompareTag("apple"))
        {
            increasehealth = true;
            apple.Play();

            Destroy(other.gameObject);
        }
        if (other.gameObject.CompareTag("strawberry"))
        {
            increasehealth = true;
            apple.Play();

            Destroy(other.gameObject);
        }
        if (other.gameObject.CompareTag("greenapple"))
        {
            increasehealth = true;
            apple.Play();

            Destroy(other.gameObject);
        }
        if (other.gameObject.CompareTag("yellowapple"))
        {
            increasehealth = true;
            apple.Play();

            Destroy(other.gameObject);
        }
        if (other.gameObject.CompareTag("Finish"))
        {
            decreasehealth = true;
            obstackle.Play();
        }
    }
}
