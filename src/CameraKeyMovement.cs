/*
 * Pans the object sideways while A or D is held, at Speed units per second scaled by frame time,
 * and clamps x so the camera view stays inside the level's horizontal bounds.
 */
using UnityEngine;

public class CameraKeyMovement : MonoBehaviour
{
    public FloatReference Speed;
    public Camera camera;

    // Update is called once per frame
    void Update()
    {
        // A is checked first, so holding both keys moves left only.
        if (Input.GetKey(KeyCode.A))
        {
            // The bounds shrink by the view's half-width on each side, so the centre ranges from
            // left edge plus half-width to right edge minus half-width.
            float x = Mathf.Clamp(transform.position.x - Speed.Value * Time.deltaTime, Constants.LevelOneBoundary.X + GetCameraHalfWidth(),
                Constants.LevelOneBoundary.X + Constants.LevelOneBoundary.Width - GetCameraHalfWidth());
            transform.position = new Vector3(x, transform.position.y, transform.position.z);
        }

        else if (Input.GetKey(KeyCode.D))
        {
            float x = Mathf.Clamp(transform.position.x + Speed.Value * Time.deltaTime, Constants.LevelOneBoundary.X + GetCameraHalfWidth(),
                Constants.LevelOneBoundary.X + Constants.LevelOneBoundary.Width - GetCameraHalfWidth());
            transform.position = new Vector3(x, transform.position.y, transform.position.z);
        }
    }

    private float GetCameraHalfWidth()
    {
        float halfWidth = 0;
        if (camera != null)
        {
            // Half-width is aspect ratio times orthographic size: 1920x1080 with size 5 gives
            // about 8.89. With no camera set it stays 0, and the clamp uses the raw boundary.
            float cameraRatio = (float)Screen.width / Screen.height;
            float halfHeight = camera.orthographicSize;
            halfWidth = cameraRatio * halfHeight;
        }

        return halfWidth;
    }
}
