/*
 * Keeps this object 2 units further along z and 0.7 above the boy every frame, leaving x at the
 * translate field's own value, and starts two looping ambient sounds loaded from Resources.
 */
using UnityEngine;

public class followboy : MonoBehaviour
{
    public GameObject boy;
    public Vector3 translate;
    private Vector3 move;

    public AudioSource wind;
    public AudioSource nature;
   public GameObject plane;
    public GameObject plane1;
    // Start is called before the first frame update
    void Start()
    {
        move.x = 0f ;
        move.y = 0f;
        move.z = 68f;

        wind = gameObject.AddComponent<AudioSource>();
        AudioClip windsound = (AudioClip)Resources.Load("SFX/wind");
        wind.clip = windsound;
        wind.loop = true;
        wind.Play();
        nature= gameObject.AddComponent<AudioSource>();
        AudioClip naturesound = (AudioClip)Resources.Load("SFX/nature");
        nature.clip = naturesound;
        nature.loop = true;
        nature.Play();
    }

    // Update is called once per frame
    void Update()
    {
        translate.z = boy.transform.position.z + 2f;
        translate.y = boy.transform.position.y + 0.7f;

        transform.position = translate;
        // Leapfrogs each plane once the boy is more than 18 below its z: a plane at 0 with the boy
        // at -18.5 moves to -68. Only one 68-unit step happens per frame.
        if (boy.transform.position.z < plane.transform.position.z - 18)
        {
            plane.transform.position -= move;
        }
        if (boy.transform.position.z < plane1.transform.position.z - 18)
        {
            plane1.transform.position -= move;
        }
    }
}
