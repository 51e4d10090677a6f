using UnityEngine;

public class DisappearTimer : MonoBehaviour
{
    public Canvas canvas;
    public int counter;
    // Update is called once per frame
    void Update()
    {
        // Threshold scales with the current frame time, e.g. at 0.01 s per frame it hides after
        // 100 frames.
        if(counter > 10000 * Time.deltaTime){
            canvas.enabled = false;
        } else {
            counter++;
        }
    }
}
