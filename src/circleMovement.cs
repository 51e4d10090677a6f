using UnityEngine;

public class circleMovement : MonoBehaviour
{
    public Rigidbody rb;
    public int rotationForce = 1000;
    // Start is called before the first frame update
    void Start()
    {
        // Lifts the angular speed cap so the accumulated torque keeps increasing spin.
        rb.maxAngularVelocity = 100000000;
    }

    // Update is called once per frame
    void Update()
    {
        rb.AddRelativeTorque(0.0f, 0.0f, rotationForce * Time.deltaTime);
    }
}
