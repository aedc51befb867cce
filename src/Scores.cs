using UnityEngine;
using UnityEngine.UI;

public class Scores : MonoBehaviour
{
    private int scores;
    [SerializeField] Text score;
    // Start is called before the first frame update
    void Start()
    {
      // Reads the total saved by SceneController when time runs out. GetInt returns 0 if the key
      // is absent.
      scores = PlayerPrefs.GetInt("Player Score");  
    }

    // Update is called once per frame
    void Update()
    {
        score.text = "Your Scores: "+scores;
        if(Input.GetKey(KeyCode.Escape)){
            Application.Quit();
        }
    }
}
