/*
 * Moves this object each frame by the Horizontal and Vertical input axes, scaled by 3, speedRun
 * and frame time.
 */
using UnityEngine;

public class inputsMoves : MonoBehaviour
{
    public float speedRun;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
   float inputX = Input.GetAxis("Horizontal");
        float inputY = Input.GetAxis("Vertical");
    
        if (inputX != 0 || inputY != 0)
        {
            // For example, full right input at speedRun 1 moves 3 units per second, and 5.7 with
            // Shift.
            gameObject.transform.Translate(new Vector2(inputX*3 * speedRun * Time.deltaTime, inputY*3 * speedRun * Time.deltaTime));

             // speedRun is set after the move, so Shift takes effect next frame, and only while an
             // axis is nonzero.
             if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                {
                    speedRun = 1.9f;
                }
                else
                {
                    speedRun = 1f;
                }
        }

       
    }
}
