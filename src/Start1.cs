using UnityEngine;

public class Start1 : MonoBehaviour
{   

    /// <summary>
    /// Set by the first click on this collider and never cleared here. It is read through getStart.
    /// </summary>
    private bool start;
    public void OnMouseDown(){
        start = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public bool getStart(){
        return start;
    }
}
