/*
 * Each frame, blends a trail's colours from pale grey toward purple and blue as the player comes
 * within 90 units of this object along z.
 */
using UnityEngine;

public class fogSimulator : MonoBehaviour
{
    public TrailRenderer tr;
    public Transform player;
    // Update is called once per frame
    void Update()
    {
        float dist = transform.position.z - player.position.z; 
        float percentage = 1;
        if(dist > 60+30){
            percentage = 0;
        } else if(dist < 60){
            percentage = 1;
        } else {
            // Between 60 and 90 units the blend falls linearly; at 75, 1 - 15/30 gives 0.5.
            percentage = 1 - ((dist - 60) / 30);
        }
        tr.startColor = Color.Lerp(new Color32(236, 236, 236, 255), new Color32(179, 68, 253, 255), percentage);
        tr.endColor = Color.Lerp(new Color32(236, 236, 236, 255), new Color32(9, 8, 231, 255), percentage);
    }
}
