using UnityEngine;

/// <summary>
/// Flags the menu as open when clicked.
/// </summary>
public class OpenMenu : MonoBehaviour
{
    public bool MenuOpen;

    // Start is called before the first frame update
    void Start()
    {
        MenuOpen = false;
    }

    void OnMouseDown()
    {
        MenuOpen = true;
        Debug.Log("open menu");
    }

    void OnGUI()
    {

    }
}
