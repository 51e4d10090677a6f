using UnityEngine;

public class DisappearTimer : MonoBehaviour
{
    public Canvas canvas;
    public int counter;
    // Update is called once per frame
    void Update()
    {
        // Hides after four seconds: the frames in them at this frame time.
        if(counter > 4 / Time.deltaTime){
            canvas.enabled = false;
        } else {
            counter++;
        }
    }
}
