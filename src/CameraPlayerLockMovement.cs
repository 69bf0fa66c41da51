using UnityEngine;

/// <summary>
/// Follows the player horizontally only, pinning y to 0 and z to -10 so the camera stays in front
/// of the 2D scene.
/// </summary>
public class CameraPlayerLockMovement : MonoBehaviour
{
    private GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // Looks up by object name once; the scene must hold an object named "Player" before this
        // runs.
        player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(player.transform.position.x, 0, -10);
    }
}
