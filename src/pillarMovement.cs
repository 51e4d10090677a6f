using UnityEngine;

public class pillarMovement : MonoBehaviour
{
    private Transform[] children;
    private float offset;
    // Start is called before the first frame update
    void Start()
    {
        // Also holds this object's own Transform, at index 0; moving it would carry the children.
        children = GetComponentsInChildren<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        
        for(int i = 1; i < children.Length; i++){
            // Phase depends on x, so pillars at different x rise and fall out of step.
            float y = Mathf.Sin((children[i].position.x + 6) / 6 + offset);
            // Adds to current height each frame, so height drifts with the summed sine.
            children[i].position = new Vector3(children[i].position.x, children[i].position.y + y / 5.0f, children[i].position.z);
        }
        offset += 0.1f;
    }
}
