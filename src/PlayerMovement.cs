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

    /// <summary>
    /// Keys are polled per rendered frame and stored for the physics step to use.
    /// </summary>
    void Update()
    {
        bool isforwardKeyPressed = Input.GetKey(KeyCode.W);
        bool isAKeyPressed = Input.GetKey(KeyCode.A);
        bool isDKeyPressed = Input.GetKey(KeyCode.D);
        bool isSKeyPressed = Input.GetKey(KeyCode.S);

        if (isforwardKeyPressed) {
            forwardKeyInput = true;
        }
        else {
            forwardKeyInput = false;
        }

        if (isAKeyPressed) {
            leftKeyInput = true;
        }
        else {
            leftKeyInput = false;
        }

        if (isDKeyPressed) {
            rightKeyInput = true;
        }
        else {
            rightKeyInput = false;
        }

        if (isSKeyPressed) {
            backKeyInput = true;
        }
        else {
            backKeyInput = false;
        }
    }

    /// <summary>
    /// Forces go here so they are applied in step with physics.
    /// </summary>
    void FixedUpdate()
    {

        if (forwardKeyInput)
        {
            // Inside FixedUpdate deltaTime is the fixed step. With 500 and a 0.02 step, speed
            // rises by 10 per step, whatever the mass.
            rb.AddForce(0, 0, forwardForce * Time.deltaTime, ForceMode.VelocityChange);
        }

        if (leftKeyInput)
        {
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

        // Dropping below y = -1 counts as falling off.
        if (rb.position.y < -1f)
        {
            FindObjectOfType<GameManager>().EndGame();
        }
    }
}
