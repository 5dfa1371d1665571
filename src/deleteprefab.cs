using UnityEngine;

public class deleteprefab : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame. The object is removed 13 seconds after its first update.
        Destroy(gameObject, 13);
        
    }
}
