using UnityEngine;

public class coinsrotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {transform.Rotate(4, 0, 0);
        
    }
    /// <summary>
    /// Collecting a coin adds to the shared static total that hudmanager saves under "savedcoins".
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            hudmanager.coins += 1;
            Destroy(gameObject);
        }
    }
}
