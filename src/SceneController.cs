using System;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Random = UnityEngine.Random;

public class SceneController : MonoBehaviour
{

    [SerializeField] Canvas ui;
    [SerializeField] Tako[] takoes;
    [SerializeField] Text score;
    [SerializeField] Text bin;
    [SerializeField] Text timeLabel;
    int bins;
    int scores;
    TrackableBehaviour mTrackableBehaviour;
    float timeLeft = 60f;
    // Start is called before the first frame update
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
    }

    // Update is called once per frame
    void Update()
    {
        timeLeft -= Time.deltaTime;
        // timeLeft counts down from 60. Ceiling of the remainder gives whole seconds left, so 59.2
        // shows 60. It reaches 0 only once timeLeft is in (-1, 0].
        int secondsLeft = Mathf.CeilToInt(timeLeft % 60);

        float timer = Time.realtimeSinceStartup % 60;
        int seconds = Mathf.CeilToInt(timer);
        timeLabel.text = "Time: " + secondsLeft;

        // The totals are rebuilt each frame from every Tako's running counts, which is why they
        // are zeroed again while time remains.
        foreach(Tako tako in takoes){
            scores += tako.getScore();
            bins += tako.getBin();
        }

        score.text = "Scores: " + scores;
        bin.text = "Bin: "+bins;


        if(secondsLeft == 0){
            // Scores reads this key on the results screen.
            PlayerPrefs.SetInt("Player Score", scores);
            SceneManager.LoadScene("GameOverScene");
        }
        else{
            scores = 0;
            bins = 0;
        }
        
    


    }
}
