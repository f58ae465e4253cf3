// The start: lays out the game's scenes (Layout), then plays a script of input lines from standard input at 60 frames a second.
//   <frames> [W] [A] [S] [D] [E] [I] [Space] [Mouse0] [@X,Y]   hold those for that many frames, then print a status line
//   click <name>   click that object's button       look   one line per object       # a comment
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
int styleAt = Array.IndexOf(args, "--style");
new Layout(styleAt >= 0 && styleAt + 1 < args.Length ? args[styleAt + 1] : "Style A");
SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine($"loaded {scene.name} ({mode})");
SceneManager.LoadScene("Main Menu");
Engine.Step(2); // the menu loads, then starts

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "click")
    {
        var button = GameObject.Find(string.Join(" ", words.Skip(1)))?.GetComponent<Button>();
        if (button == null)
            Console.Error.WriteLine("no button: " + line);
        button?.onClick.Invoke();
    }
    else if (words[0] == "look")
    {
        foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>())
            Console.WriteLine(Look(go));
    }
    else if (int.TryParse(words[0], out int frames))
    {
        Engine.held.Clear();
        foreach (var word in words.Skip(1))
        {
            if (word.StartsWith("@"))
            {
                var xy = word.Substring(1).Split(',');
                Engine.mouse = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0);
            }
            else if (Enum.TryParse(word, true, out KeyCode key))
                Engine.held.Add(key);
            else
                Console.Error.WriteLine("unknown key: " + word);
        }
        Engine.Step(frames);
        Console.WriteLine(Status());
    }
    else
        Console.Error.WriteLine("unknown line: " + line);
}

static string Status()
{
    var ui = UnityEngine.Object.FindObjectsOfType<UIScript>().FirstOrDefault();
    var player = UnityEngine.Object.FindObjectsOfType<PlayerScript>().FirstOrDefault();
    string hud = ui == null ? "no HUD" : $"{ui.floorNumberDisplay.text} | {ui.healthBarText.text} | {ui.coinTextDisplay.text} | slots {ui.SLOT1TEXT.text}, {ui.SLOT2TEXT.text}, {ui.SLOT3TEXT.text}";
    string who = player == null ? "no player" : $"player {player.transform.position} bar {ui?.hpBarImage?.fillAmount:0.00} | E {Shown(player.eText)} shop E {Shown(player.eText2)} game over {Shown(player.gameEndText)}";
    int bullets = Count<PlayerBulletScript>() + Count<EnemyBulletScript>();
    return $"{Time.time:0.00}s {SceneManager.GetActiveScene().name} | {hud} | {who} | enemies {Count<EnemyScript>()} bullets {bullets} coins {Count<CoinScript>()}";
}

// name, position, z rotation, then only what the object has: text, colour, animator state, line ends and width, hidden
static string Look(GameObject go)
{
    var parts = new List<string> { go.name, go.transform.position.ToString(), $"{Math.Round(go.transform.eulerAngles.z) % 360}°" };
    var text = go.GetComponent<TextMesh>();
    if (!string.IsNullOrWhiteSpace(text?.text))
        parts.Add(text.text.Trim().Replace("\n", " / "));
    var color = go.GetComponent<SpriteRenderer>()?.color ?? text?.color ?? go.GetComponent<Image>()?.color;
    if (color is Color c)
        parts.Add($"color ({c.r:0.00}, {c.g:0.00}, {c.b:0.00}, {c.a:0.00})");
    var state = go.GetComponent<Animator>()?.state;
    if (state != null)
        parts.Add("playing " + state);
    var line = go.GetComponent<LineRenderer>();
    if (line != null)
        parts.Add($"line {line.GetPosition(0)} to {line.GetPosition(1)} width {line.startWidth:0.000}");
    if (go.GetComponent<Renderer>()?.enabled == false)
        parts.Add("hidden");
    return string.Join(" ", parts);
}

static string Shown(TextMesh text) => text.GetComponent<Renderer>().enabled ? "on" : "off";

static int Count<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>().Length;
