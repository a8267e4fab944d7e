/*
 * Moves the player's rigidbody with the WASD keys and ends the game when it drops too low. Update
 * records which keys are held each frame as flags, and FixedUpdate reads those flags on the
 * physics step to change the velocity.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public Rigidbody rb;
    private bool forwardKeyInput;
    private bool leftKeyInput;
    private bool rightKeyInput;
    private bool backKeyInput;

    public float forwardForce = 500f;
    public float sidewaysForce = 200f;
    public float backwardForce = 200f;
    public float jumpForce = 30f;

    void Update()
    {
        if (Input.GetKey(KeyCode.W)) {
            forwardKeyInput = true;
        }
        else {
            forwardKeyInput = false;
        }

        if (Input.GetKey(KeyCode.A)) {
            leftKeyInput = true;
        }
        else {
            leftKeyInput = false;
        }

        if (Input.GetKey(KeyCode.D)) {
            rightKeyInput = true;
        }
        else {
            rightKeyInput = false;
        }

        if (Input.GetKey(KeyCode.S)) {
            backKeyInput = true;
        }
        else {
            backKeyInput = false;
        }
    }

    void FixedUpdate()
    {

        if (forwardKeyInput)
        {
            // VelocityChange ignores mass, so each step adds forwardForce times the step time
            // straight to z velocity; at a 0.02 step that is 500 × 0.02 = 10.
            rb.AddForce(0, 0, forwardForce * Time.deltaTime, ForceMode.VelocityChange);
        }

        if (leftKeyInput)
        {
            // Holding A and D together applies equal and opposite changes, which cancel out.
            rb.AddForce(-sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }

        if (rightKeyInput)
        {
            rb.AddForce(sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }

        if (backKeyInput)
        {
            rb.AddForce(0, 0, -backwardForce * Time.deltaTime, ForceMode.VelocityChange);
        }

        // This height check runs on every physics step and calls EndGame each time while the body
        // stays below -1.
        if (rb.position.y < -1f)
        {
            FindObjectOfType<GameManager>().EndGame();
        }
    }
}
