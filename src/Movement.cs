/*
 * Drives the player's rigidbody each frame: constant forward force on z, sideways velocity changes
 * from arrows or A/D, and a GlobalControls reset at deathBarrier height.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Rigidbody rb;
    public float forwardForce;
    public float sidewaysForce;
    public GameObject gameManager;
    public int deathBarrier = -50;

    // Update is called once per frame
    void Update()
    {
        rb.AddForce(0f, 0f, forwardForce * Time.deltaTime);
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)){
            // VelocityChange ignores mass, so how fast steering responds doesn't depend on the
            // rigidbody's mass.
            rb.AddForce(-sidewaysForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
        }
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)){
            rb.AddForce(sidewaysForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
        }
        if(rb.position.y <= deathBarrier){
            gameManager.GetComponent<GlobalControls>().ResetGame();
        }
    }
}
