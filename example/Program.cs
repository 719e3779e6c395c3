// Does the Unity host's part: opens the scene and plays it from typed commands, one a line, and
// after each line prints what the screen would show. README.md lists the command words.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Scene.Open();
Show();
string line;
// Reads until the game sets Engine.quit or input ends; the quit check comes first, so no line is
// read after a quitting command.
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line);
    Run(words);
    if (!Engine.quit) Show();
}
Console.WriteLine(Engine.quit ? "the game quit" : "end of input");

static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

static void Run(string[] w)
{
    // A case whose when-guard fails falls to default, so "frames -1" or "axis 2" is reported as
    // unknown, because default looks up buttons only for a single word.
    switch (w[0])
    {
        case "frames" when w.Length == 2 && int.TryParse(w[1], out var count) && count >= 0:
            for (var i = 0; i < count && !Engine.quit; i++) Engine.Frame();
            break;
        case "axis" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && Math.Abs(x) <= 1:
            Input.horizontal = x;
            break;
        case "escape" when w.Length == 1:
            // Frame clears keyUp at its end, so the key is seen during exactly this one frame.
            Input.keyUp = KeyCode.Escape;
            Engine.Frame();
            break;
        // The guard covers both words, so an unknown object name falls to the unknown message;
        // Engine then ignores contacts with a hidden object or one without an enabled collider.
        case "hit" or "touch" when w.Length == 3 && Find(w[1]) is GameObject a && Find(w[2]) is GameObject b:
            if (w[0] == "hit") Engine.Hit(a, b); else Engine.Touch(a, b);
            break;
        default:
            // A button: a public method of a script in the scene, called as its onClick would call it.
            var button = w.Length > 1 ? default : Engine.objects.SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Select(s => (script: s, method: s.GetType().GetMethod(w[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
                .FirstOrDefault(p => p.method != null);
            // Only a single word is looked up: the first script in scene order whose own class
            // declares a public parameterless method of that name gets the call, so inherited
            // methods are never matched.
            if (button.method != null) button.method.Invoke(button.script, null);
            else Console.WriteLine("unknown command, object or number: " + string.Join(' ', w));
            break;
    }
}

static string Place(GameObject o) => $"{o.name} ({o.transform.position.x:0.00}, {o.transform.position.y:0.00})";

static void Show()
{
    var shown = Engine.objects.Where(o => o.activeInHierarchy).ToList();
    // An AudioSource keeps its last clip, so a sound stays listed on later screens until another
    // clip replaces it.
    var sounds = Engine.objects.Select(o => o.GetComponent<AudioSource>()).Where(s => s?.lastClip != null)
        .Select(s => s.gameObject.name + " " + s.lastClip.name);
    Console.WriteLine($"time scale {Time.timeScale:0.000} | {Place(Find("player"))} sprite {Find("player").GetComponent<SpriteRenderer>().sprite.name}"
        + $" | {Place(Find("row"))} | last sound: " + string.Join(", ", sounds));
    Console.WriteLine("pickups: " + string.Join(", ", Find("death").GetComponent<death>().objelerr.Select(Place)));
    Console.WriteLine("texts: " + string.Join(" | ", shown.Select(o => o.GetComponent<Text>()?.text).Where(t => t != null)));
    Console.WriteLine("shown: " + string.Join(", ", shown.Where(o => o.GetComponent<Text>() == null).Select(o => o.name)));
}
