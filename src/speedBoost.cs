/*
 * While Player stays in this trigger, pushes it forward along z by boost per second.
 */
using UnityEngine;

public class speedBoost : MonoBehaviour
{
    public int boost = 1000;
    void OnTriggerStay(Collider c){
        if(c.name == "Player"){
            c.attachedRigidbody.AddForce(0.0f, 0.0f, boost * Time.deltaTime);
        }
    }
}
