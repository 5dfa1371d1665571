/*
 * Pushes the attached Rigidbody along x with a fixed force, then repeats the push every ten
 * seconds by restarting its coroutine.
 */
using UnityEngine;
using System.Collections;




public class spiderswing : MonoBehaviour
{

    private Rigidbody body;

    public int force = 100;

    // Use this for initialization
    void Start()
    {




        body = transform.GetComponent<Rigidbody>();



        StartCoroutine(swing());

    }





    IEnumerator swing()
    {	

        body.AddForce(force, 0, 0);
      	yield return new WaitForSeconds(10);
        StartCoroutine(swing());

    }

}
