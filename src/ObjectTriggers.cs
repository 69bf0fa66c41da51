using UnityEngine;

/// <summary>
/// Holds a door flag, reset on start.
/// </summary>
public class ObjectTriggers : MonoBehaviour
{   
    public bool doorOpen;
    // Start is called before the first frame update
    void Start()
    {
        doorOpen = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
