using UnityEngine;

public class dragonmove : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {transform.Translate(0f,0f,0.06f);
        
    }
}
