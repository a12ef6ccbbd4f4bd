/*
 * Moves this object left or right while an on-screen button is held, and keeps it inside the
 * camera's view. Start finds both buttons by scene name and turns the viewport edges into world
 * borders. FixedUpdate reads the shared StopGame key and then clamps the position.
 */
using UnityEngine;


public class prefabTouchPlayerGame : MonoBehaviour{

    GameObject gamePlayerLeftButton;
    GameObject gamePlayerRightButton;
    public float speed = 5f;
    public float leftBorder;
    public float rightBorder;
    public float topBorder;
    public float bottomBorder;
    public ScriptableObject script;
    Vector3 pos;


    void Start(){
        gamePlayerLeftButton = GameObject.Find("LeftButtonMove");
        gamePlayerRightButton = GameObject.Find("RightButtonMove");
        // pos is still zero here, so this is the camera's distance from the world origin, used as
        // the depth for the viewport conversions.
        float distance = Vector3.Distance(pos, Camera.main.transform.position);
        leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x;
        rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x;
        topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y;
        bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y;
    }

   public void FixedUpdate () {
       if (PlayerPrefs.GetInt("StopGame") == 0)
       {
            // Left wins when both buttons are held. Inside FixedUpdate, Time.deltaTime is the
            // fixed step, so speed 5 with a 0.02 s step moves 0.1 units per step.
            if (gamePlayerLeftButton.GetComponent<PressedButton>().isPressed)
            {
                transform.position += Vector3.left * speed * Time.deltaTime;
            }

            else if (gamePlayerRightButton.GetComponent<PressedButton>().isPressed)
            {
                transform.position += Vector3.right * speed * Time.deltaTime;
            }
       }
       else
       {
           // Clearing isPressed while stopped keeps a held button from moving the object the
           // moment play resumes.
           gamePlayerRightButton.GetComponent<PressedButton>().isPressed = false;
           gamePlayerLeftButton.GetComponent<PressedButton>().isPressed = false;

       }
        Vector3 pos = transform.position;
        // Clamping runs even while stopped, so the object stays within the borders computed in
        // Start.
        transform.position = new Vector3(Mathf.Clamp(pos.x, leftBorder, rightBorder), Mathf.Clamp(pos.y, bottomBorder, topBorder), pos.z);
    }
}
