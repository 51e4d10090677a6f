/*
 * While Player stays in this trigger with space held, pushes it by jumpVector scaled by frame time
 * and spins it about X.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{
    public Vector3 jumpVector;
    void OnTriggerStay(Collider c){
        if(c.name == "Player" && Input.GetKey("space")){
            c.attachedRigidbody.AddForce(jumpVector.x * Time.deltaTime, jumpVector.y * Time.deltaTime, jumpVector.z * Time.deltaTime);
            c.attachedRigidbody.AddTorque(10000, 0, 0);
        }
    }
}
