/*
 * Each physics step that a collider named Player stays in this trigger, global fog takes these
 * distances.
 */
using UnityEngine;

public class ClearFog : MonoBehaviour
{
    public int fogStartDistance = 300;
    public int fogEndDistance = 850;
    void OnTriggerStay(Collider c){
        if(c.name == "Player"){
            RenderSettings.fogEndDistance = fogEndDistance;
            RenderSettings.fogStartDistance = fogStartDistance;
        }
    }
}
