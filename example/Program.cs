// Plays the engine: builds the scenes, runs frames of 0.1 s, hands typed commands on as taps and
// key presses and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;

public static class Program
{
    /// <summary>
    /// Keeps the one live scene as a list of objects in creation order; every frame, start and
    /// screen walks this list, so creation order fixes the order of labels and spots on screen.
    /// </summary>
    static List<GameObject> scene = new List<GameObject>();
    static Tako[] takoes;
    static Start1 startButton;

    public static void Main()
    {
        // Each frame stands for 0.1 s; hasQuit is reset because the stub's statics outlive a run
        // when Main is called again.
        Time.deltaTime = 0.1f;
        Application.hasQuit = false;
        BuildGameScene();
        Frame();
        Show();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // The last word is taken as the argument, so a bare word such as start is its own
            // argument, and tap with no number fails to parse and gets the help line.
            string arg = words[words.Length - 1];
            switch (words[0])
            {
                case "tap" when int.TryParse(arg, out int n) && n >= 0 && n < takoes.Length:
                    takoes[n].OnMouseDown();
                    Frame();
                    break;
                case "start":
                    startButton.OnMouseDown();
                    Console.WriteLine("Started: " + startButton.getStart());
                    Frame();
                    break;
                case "wait" when float.TryParse(arg, out float seconds):
                    // Rounds S to whole tenths with at least one frame: wait 11 gives 110 frames,
                    // and wait 0.04 rounds to 0 but still runs one.
                    for (int i = Math.Max(1, (int)Math.Round(seconds * 10)); i > 0; i--)
                        Frame();
                    break;
                case "esc":
                    // Escape is held for this one frame only and then released.
                    Input.keysHeld.Add(KeyCode.Escape);
                    Frame();
                    Input.keysHeld.Clear();
                    break;
                default:
                    Console.WriteLine("commands: tap N, start, wait S, esc");
                    // Unknown or malformed commands skip the screen print.
                    continue;
            }
            Show();
        }
    }

    static void Frame()
    {
        Time.realtimeSinceStartup += Time.deltaTime;
        foreach (GameObject gameObject in scene)
            gameObject.SendMessage("Update");
        // The switch is checked after the loop, so the list is not changed while it is being
        // walked. The game scene is then dropped for a results scene holding one label that Scores
        // is given, and with no spots left every tap falls to the help line.
        if (SceneManager.sceneToLoad == "GameOverScene")
        {
            SceneManager.sceneToLoad = null;
            scene.Clear();
            takoes = new Tako[0];
            Text score = New().AddComponent<Text>();
            SetField(New().AddComponent<Scores>(), "score", score);
            StartScene();
        }
    }

    static void BuildGameScene()
    {
        scene.Clear();
        Text timeLabel = New().AddComponent<Text>();
        Text score = New().AddComponent<Text>();
        Text bin = New().AddComponent<Text>();
        // The labels are made first and the four spots after them, so the screen reads time, score
        // and bin, then spots 0 to 3.
        takoes = new Tako[4];
        for (int i = 0; i < takoes.Length; i++)
        {
            GameObject spot = New();
            spot.AddComponent<MeshRenderer>();
            takoes[i] = spot.AddComponent<Tako>();
            takoes[i].material = new Material { name = "raw" };
            takoes[i].material2 = new Material { name = "ok" };
            takoes[i].material3 = new Material { name = "fire" };
        }
        GameObject target = New();
        target.AddComponent<TrackableBehaviour>();
        SceneController controller = target.AddComponent<SceneController>();
        SetField(controller, "ui", New().AddComponent<Canvas>());
        SetField(controller, "takoes", takoes);
        SetField(controller, "score", score);
        SetField(controller, "bin", bin);
        SetField(controller, "timeLabel", timeLabel);
        startButton = New().AddComponent<Start1>();
        StartScene();
    }

    static GameObject New()
    {
        GameObject gameObject = new GameObject();
        scene.Add(gameObject);
        return gameObject;
    }

    // As the scene file would.
    static void SetField(object component, string name, object value)
    {
        // A name with no such private instance field makes GetField return null, and this line
        // then throws.
        component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    static void StartScene()
    {
        // Runs only after every field is set, so each Start already sees its references.
        foreach (GameObject gameObject in scene)
            gameObject.SendMessage("Start");
    }

    // Every label's text and each spot's material, - where the spot is hidden.
    static void Show()
    {
        List<string> shown = new List<string>();
        foreach (GameObject gameObject in scene)
        {
            Text label = gameObject.GetComponent<Text>();
            MeshRenderer spot = gameObject.GetComponent<MeshRenderer>();
            if (label != null) shown.Add(label.text);
            if (spot != null) shown.Add(spot.enabled ? spot.sharedMaterial.name : "-");
        }
        Console.WriteLine(string.Join(" | ", shown));
    }
}
