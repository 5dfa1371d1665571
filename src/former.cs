/*
 * Spawns coins, fruit and dragons at fixed distances along negative z from this object's own
 * position. Each frame it recomputes every spawn point from its current z, drawing fresh random x
 * and y for the four kinds of fruit. It then checks, per kind, whether gametime minus that kind's
 * stored stamp exceeds its interval (coins 0.3 s, strawberries 5, apples 10, dragons and green
 * apples 15, yellow apples 20), instantiates the prefab, and restamps it. Every copy keeps the
 * prefab's own rotation.
 */
using UnityEngine;

public class former : MonoBehaviour
{
    public GameObject dragon;
    public GameObject coins;
    public GameObject apple;
    public GameObject strawberry;
    public Vector3 dragpos;
    public Vector3 coinpos;
    public Vector3 strawpos;
    public Vector3 applepos;
    public Vector3 applegreenpos;
    public Vector3 appleyellowpos;

    public float gametime, starttime, dragonformtime,strawberryformtime,appleformtime,appleyellowformtime,applegreenformtime , coinformtime;
    public GameObject applegreen;


    public GameObject yellowapple;
    public bool change= true;

    // Start is called before the first frame update
    void Start()
    {
        // starttime marks when this spawner began, so gametime counts from Start rather than from
        // app launch.
        starttime = Time.time;
    
        // Dragons keep x 0 and y 999.16 and coins y 1002.6; only their z is updated each frame.
        dragpos.x = 0f;
        dragpos.y = 999.16f;
        
        coinpos.y = 1002.6f;

}

    // Update is called once per frame
    void Update()
    {
        coinpos.z = transform.position.z - 15f;
        dragpos.z = transform.position.z - 35f;
        // Fruit x is drawn from -0.5 to 0.8 and y from 999.3 to 1000.5, so each spawned fruit
        // appears at a new random spot.
        applepos.x = Random.Range(-0.5f, 0.8f);
        applepos.y = Random.Range(999.3f, 1000.5f);
        applepos.z = transform.position.z - 30f;

        applegreenpos.z = transform.position.z - 36f;
        applegreenpos.y = Random.Range(999.3f, 1000.5f);
        applegreenpos.x = Random.Range(-0.5f, 0.8f);

        appleyellowpos.z = transform.position.z - 36f;
        appleyellowpos.y = Random.Range(999.3f, 1000.5f);
        appleyellowpos.x = Random.Range(-0.5f, 0.8f);


        strawpos.x = Random.Range(-0.5f, 0.8f);
        strawpos.y = Random.Range(999.3f, 1000.5f);
        strawpos.z = transform.position.z - 40f;

        // With all stamps starting at 0, the first coin appears once gametime passes 0.3 s and the
        // first dragon after 15 s.
        gametime = Time.time - starttime;
        if (gametime - dragonformtime > 15f)
        { formdragon();
            dragonformtime = Time.timeSinceLevelLoad;
        }

        if (gametime - coinformtime > 0.3f)
        {
            formcoins();
            coinformtime = Time.timeSinceLevelLoad;
        }
        if (gametime - applegreenformtime > 15f)
        {
            formgreenapple();
            applegreenformtime = Time.timeSinceLevelLoad;
        }
        if (gametime - appleyellowformtime > 20f)
        {
            formyellowapple();
            appleyellowformtime = Time.timeSinceLevelLoad;
        }
        if (gametime - appleformtime > 10f)
        {
            formapple();
            appleformtime = Time.timeSinceLevelLoad;
        }

        if (gametime - strawberryformtime > 5f)
        {
            formstrawberry();
            strawberryformtime = Time.timeSinceLevelLoad;
        }
       

        
    }
    private void formyellowapple()
    { Instantiate(yellowapple, appleyellowpos, yellowapple.transform.rotation); }

    private void formgreenapple()
    { Instantiate(applegreen, applegreenpos, applegreen.transform.rotation); }
    private void formapple()
    {
        Instantiate(apple, applepos, apple.transform.rotation);
    }
    private void formstrawberry()
    {
        Instantiate(strawberry, strawpos, strawberry.transform.rotation);
    }
    private void formcoins()
    { Instantiate(coins, coinpos, coins.transform.rotation);}
    private void formdragon()
    { Instantiate(dragon, dragpos, dragon.transform.rotation); }
}
