using UnityEngine;

public class pillarMovement2 : MonoBehaviour
{
    private Transform[] children;
    private float offset;
    // Start is called before the first frame update
    void Start()
    {
        children = GetComponentsInChildren<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        
        for(int i = 0; i < children.Length; i++){
            // Sets height absolutely, keeping each pillar between -2 and 2 in world y.
            float y = Mathf.Sin((children[i].position.x + 6) / 2.4f + offset);
            children[i].position = new Vector3(children[i].position.x, y * 2.00f, children[i].position.z);
        }
        // Phase step is per frame, so wave speed depends on frame rate.
        offset += 0.1f;
    }
}
