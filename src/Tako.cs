/*
 * Tracks one clickable item through the states empty, raw, ok and fire. The first click shows the
 * mesh and starts the cook timer, and Update then moves the state to ok or fire as time passes,
 * swapping the material. A later click counts the item by its state and resets it to hidden and
 * empty. getScore and getBin expose running totals that SceneController sums every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tako : MonoBehaviour
{


    public Material material;
    public Material material2;
    public Material material3;
    private string state = "empty";
    private float cookTime = 0;
    private bool startGrill;
    private int seconds;
    private int box;
    private int bin;
    private int scores;
    private bool grab;
    public void OnMouseDown()
    {
    
        Debug.Log("hello");
        GetComponent<MeshRenderer>().enabled = true;

        // This is set before the state check, but the reset branch clears it again, so only the
        // click from empty leaves cooking running.
        startGrill = true;

        if (state == "empty")
        {
            state = "raw";
            Debug.Log(state);
        }
        else
        {   
            Debug.Log("hey!!"+state);
            grab = true;
            // Raw has no case here, so clicking before the item is done resets it without counting
            // anything.
            switch (state){
                case "ok":
                    box++;
                    Debug.Log("put tako in a box");
                    scores++;
                    break;

                case "fire":
                    bin++;
                    Debug.Log("put tako in a bin");
                    break;
            }

            state = "empty";
            grab = false;
            startGrill = false;
            cookTime = 0;
            seconds = 0;

            // This puts back the first material, so the next item starts with the raw look.
            GetComponent<Renderer>().sharedMaterial = material;
            GetComponent<MeshRenderer>().enabled = false;
            

            


        }


    }
    // Start is called before the first frame update
    void Start()
    {
        state = "empty";
        grab = false;
        startGrill = false;
        cookTime = 0;
        seconds = 0;
        GetComponent<Renderer>().sharedMaterial=material;
        GetComponent<MeshRenderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {   
        if(grab == false){
            if(startGrill){

                cookTime += Time.deltaTime;
                // seconds is the ceiling of elapsed time. An 11 or 12 (cookTime in (10, 12]) means
                // "ok", and 14 or more (cookTime > 13) means "fire". At exactly 13 the previous state
                // and material stay.
                seconds = Mathf.CeilToInt(cookTime % 60);
            }

            if(seconds > 10 && seconds < 13){
                state = "ok";
                GetComponent<Renderer>().sharedMaterial=material2;
            }
            else if(seconds > 13){
                state = "fire";
                GetComponent<Renderer>().sharedMaterial=material3;
            }

        }
    }

    /// <summary>
    /// These totals are never reset in this class, so they grow from Start onward.
    /// </summary>
    public int getScore(){
        return scores;
    }


    public int getBin(){
        return bin;
    }
}
