/*
 * Walks the object along x toward the point last clicked with the left mouse button. A click
 * converts the mouse position to world space, keeps only its x and records which way to go. Each
 * frame, the rigidbody is driven at a fixed speed in that direction until the object reaches or
 * passes the target x, and is then stopped.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 5f;

    private bool moving;
    private Vector3 targetPos;
    private int direction;

    // Start is called before the first frame update
    void Start()
    {
        targetPos = transform.position;
        moving = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            targetPos = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, 0, 0);
            moving = true;
            if (targetPos.x > transform.position.x)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }
        }
        moveToPoint();
    }

    private void moveToPoint()
    {
        if (moving)
        {
            Rigidbody2D rb = GetComponent<Rigidbody2D>();
            rb.velocity = Vector2.right * 5f * direction;
            if (direction == 1)
            {
                // Comparing with >= rather than equality stops the walk even when one frame's step
                // overshoots the target.
                if (transform.position.x >= targetPos.x)
                {
                    rb.velocity = Vector2.zero;
                    moving = false;
                }
            }
            else
            {
                if (transform.position.x <= targetPos.x)
                {
                    rb.velocity = Vector2.zero;
                    moving = false;
                }
            }

        }
    }
}
