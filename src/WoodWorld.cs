using UnityEngine;

/// <summary>
/// Holds no behaviour. mousetouch identifies planets by object name, not by this type.
/// </summary>
public class WoodWorld : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
