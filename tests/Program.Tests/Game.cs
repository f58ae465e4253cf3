using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// the stand-in's world is one for the process, as Unity's is
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the example does: its Layout, the main menu's Play button, held keys and frames.
public abstract class Game
{
    protected readonly List<string> chunks = new List<string>();

    protected Game()
    {
        Engine.Reset();
        Console.SetError(TextWriter.Null);
        UnityEngine.Random.InitState(7);
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (mode == LoadSceneMode.Additive)
                chunks.Add(scene.name);
        };
    }

    protected void Start(string style = "Style A")
    {
        new Layout(style);
        SceneManager.LoadScene("Main Menu");
        Engine.Step(2);
        Click("Play");
        Engine.Step(2);
    }

    protected static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();

    protected static void Play(int frames, params KeyCode[] keys)
    {
        Engine.held.Clear();
        Engine.held.UnionWith(keys);
        Engine.Step(frames);
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
