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
        // Reset clears sceneLoaded too, so handlers left by earlier tests go, and this one must be
        // added after it.
        Engine.Reset();
        // Script errors and Debug.Log output go nowhere during tests.
        Console.SetError(TextWriter.Null);
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            // Chunks are the additive loads; the Single loads of the menu and the floors are not
            // counted.
            if (mode == LoadSceneMode.Additive)
                chunks.Add(scene.name);
        };
    }

    // the seed picks the chunks, the shop's stock and the enemies' moves
    protected void Start(string style = "Style A", int seed = 7)
    {
        UnityEngine.Random.InitState(seed);
        new Layout(style);
        SceneManager.LoadScene("Main Menu");
        // A load takes effect only at the end of a frame, so the first step loads the scene and
        // the second starts its scripts.
        Engine.Step(2);
        Click("Play");
        Engine.Step(2);
    }

    protected static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();

    protected static void Play(int frames, params KeyCode[] keys)
    {
        // Keys are replaced, not added: a key absent from this call is released, and one held
        // across calls counts as pressed only once.
        Engine.held.Clear();
        Engine.held.UnionWith(keys);
        Engine.Step(frames);
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static PlayerScript Player => Find<PlayerScript>("Player Mask");

    protected static T[] All<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();

    // enemies shoot on their own: a test keeps only the one it needs
    protected static void KeepEnemy(string name = null, float x = 0, float y = 0)
    {
        foreach (var enemy in All<EnemyScript>())
            if (enemy.gameObject.name == name)
                enemy.transform.position = new Vector3(x, y, 0);
            else
                UnityEngine.Object.Destroy(enemy.gameObject);
        // Destroys take effect at the end of a frame, so this step removes the others before the
        // test goes on.
        Engine.Step();
    }

    // the mouse at the screen's right edge, level with the camera: aims east
    protected static void AimEast() => Engine.mouse = new Vector3(1280, 360, 0);

    // holds the keys that lead the player there
    protected static void WalkTo(float x, float y)
    {
        // Gives up after 600 frames (10 s) so that an unreachable target cannot hang a test.
        for (int i = 0; i < 600; i++)
        {
            var at = Player.transform.position;
            var keys = new List<KeyCode>();
            if (x - at.x > 0.05f)
                keys.Add(KeyCode.D);
            if (at.x - x > 0.05f)
                keys.Add(KeyCode.A);
            if (y - at.y > 0.05f)
                keys.Add(KeyCode.W);
            if (at.y - y > 0.05f)
                keys.Add(KeyCode.S);
            if (keys.Count == 0)
                break;
            Play(1, keys.ToArray());
        }
        // Releases every key, so the key the caller presses next counts as a new press.
        Play(2);
    }
}
