/*
 * Each frame, places this object at an offset from the player and rolls the rigidbody's transform
 * about Z according to the player's x.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public Rigidbody rb;
    public Transform player;
    public Vector3 offset = new Vector3(0, 5, -10);
    // Update is called once per frame
    void Update()
    {
        transform.position = player.position + offset;
        if(player.position.x > -6.7 && player.position.x < 6.7){
            rb.transform.eulerAngles = new Vector3(0.0f, 0.0f, player.position.x * 2);
        } else if(player.position.x > 6.7){
            // Past 6.7 the roll grows as Log10: 16.3 × Log10(6.7) ≈ 13.5, near the 13.4 the linear
            // branch gives there.
            rb.transform.eulerAngles = new Vector3(0.0f, 0.0f, (float)System.Math.Log10(player.position.x) * 16.3f);
        } else {
            rb.transform.eulerAngles = new Vector3(0.0f, 0.0f, (float)System.Math.Log10(player.position.x * -1) * -16.3f);
        }
        
    }
}
