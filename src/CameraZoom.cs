using UnityEngine;

public class CameraZoom : MonoBehaviour
{
    private bool zoomed;

    private readonly float zoomAmount = 5f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Moves toward the clicked point by a fraction that grows as the view narrows, e.g. size 10
    /// gives a step of 0.5.
    /// </summary>
    private void zoom(Vector3 clickedPos)
    {
        Camera camera = GetComponent<Camera>();
        float zoomStep = (1f / camera.orthographicSize) * zoomAmount;
        transform.position += (clickedPos - transform.position) * zoomStep;
        camera.orthographicSize -= zoomAmount;
        // Keeps the size between 5 and 10.
        camera.orthographicSize = Mathf.Clamp(camera.orthographicSize, 5f, 10f);
        zoomed = !zoomed;
    }
}
