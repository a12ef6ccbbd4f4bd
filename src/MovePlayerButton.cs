/*
 * Moves the object sideways while a left or right PressedButton is held, then clamps it inside the
 * camera view. Left wins when both buttons are held.
 */
using UnityEngine;

public class MovePlayerButton : MonoBehaviour
{
    public float speed = 4.5f;
    public PressedButton leftButton;
    public PressedButton rightButton;
    public float leftBorder;
    public float rightBorder;
    public float topBorder;
    public float bottomBorder;
    private Vector3 pos;

    void Start()
    {
        // pos is private and never assigned, so it is Vector3.zero and this is the camera's
        // distance from the world origin, used as the viewport depth.
        float distance = Vector3.Distance(pos, Camera.main.transform.position);
        leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x;
        rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x;
        topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y;
        // The bottom-left viewport corner supplies both the left and the bottom bound; the public
        // border fields are overwritten here.
        bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y;
    }


    public void FixedUpdate()
    {
        if (leftButton.isPressed)
        {
            transform.position += Vector3.left * speed * Time.deltaTime;
        }
        else if (rightButton.isPressed)
        {
            transform.position += Vector3.right * speed * Time.deltaTime;
        }
        Vector3 viewPos = transform.position;
        // Both x and y are clamped. Example: with bounds -2.8 to 2.8, an x of 3.1 becomes 2.8.
        transform.position = new Vector3(Mathf.Clamp(viewPos.x, leftBorder, rightBorder), Mathf.Clamp(viewPos.y, bottomBorder, topBorder), viewPos.z);
    }
}
