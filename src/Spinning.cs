using UnityEngine;

public class Spinning : MonoBehaviour
{
    public Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        // Raises the default angular speed cap so the value set each frame is not clamped.
        rb.maxAngularVelocity = 100000.00f;
    }

    // Update is called once per frame
    void Update()
    {
        // Overwrites angular velocity every frame, so collisions cannot slow the spin.
        rb.angularVelocity = new Vector3(0.0f, 1000.0f, 0.0f);
    }
}
