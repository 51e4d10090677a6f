/*
 * Escape moves the player back to the start point and Return switches its Movement component on or
 * off. Both zero its velocity and show the canvas again.
 */
using UnityEngine;

public class GlobalControls : MonoBehaviour
{
    public GameObject player;
    public Canvas canvas;
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape)){
            ResetGame();
        }
        if(Input.GetKeyDown(KeyCode.Return)){
            player.GetComponent<Movement>().enabled = !player.GetComponent<Movement>().enabled;
            player.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
            ShowCanvas();
        }
    }
    void ShowCanvas(){
        canvas.enabled = true;
        // Restarting the counter makes DisappearTimer hide the canvas again four seconds later.
        canvas.GetComponent<DisappearTimer>().counter = 0;
    }
    public void ResetGame(){
        player.transform.position = new Vector3(0, 1, 0);
        player.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
        ShowCanvas();
    }
}
