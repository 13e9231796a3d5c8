/*
 * Runs the game as a console program: it builds the levels, loads Splash, then reads one command
 * per line until input ends or the game asks to quit. Run parses each command and calls an input
 * helper, which sets the Input state and advances the engine one or more frames through Frame.
 * Everything the game logs goes through Write, which folds identical consecutive lines into a
 * count that Flush prints. The command's own answer is printed after the game's output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine player: starts at Splash and turns typed commands into frames, touches, clicks, keys
/// and driving. Optional argument: the screen size, e.g. 1920x1080.
/// </summary>
public static class Play
{
    /// <summary>
    /// The last printed line and how many times it has come again since; Flush clears both.
    /// </summary>
    static string last;
    static int repeats;

    public static void Main(string[] args)
    {
        Levels.Start();
        // Seeded from the tick count, so random choices differ from run to run.
        UnityEngine.Random.seed = Environment.TickCount;
        // An argument such as 1920x1080 splits into two parts; any other shape is ignored, but a
        // non-numeric part makes int.Parse throw.
        string[] size = args.Length > 0 ? args[0].Split('x') : new string[0];
        if (size.Length == 2) { Screen.width = int.Parse(size[0]); Screen.height = int.Parse(size[1]); }
        Engine.output = Write;
        Engine.Load("Splash");
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Echoes piped commands, so the transcript shows each command before its output.
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            string answer = Run(line);
            // Flushing on both sides of the answer keeps a pending repeat count on the game's
            // output and starts the answer's counting fresh.
            Flush();
            foreach (string text in answer == null ? new string[0] : answer.Split(Environment.NewLine)) Write(text);
            Flush();
        }
        Flush();
    }

    /// <summary>A line the game writes again and again is counted, not repeated.</summary>
    static void Write(string text)
    {
        // For the lines a, a, a, b this prints a, then (2 more times), then b.
        if (text == last) { repeats++; return; }
        Flush();
        Console.WriteLine(text);
        last = text;
    }

    static void Flush()
    {
        if (repeats > 0) Console.WriteLine("  (" + repeats + " more times)");
        repeats = 0;
        // Clearing last makes the next line print even if it matches the one before the flush.
        last = null;
    }

    /// <summary>Runs one command; returns what the player is told, or null.</summary>
    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return null;
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s):
                Wait(s); return null;
            case "tap": return Tap(rest);
            case "swipe" when rest == "left" || rest == "right": Swipe(rest == "left"); return null;
            case "click": return Click(rest);
            // The key name must match KeyCode, as in key W 2 to hold W for two seconds; a third
            // word that is not a number breaks out to the unknown-command answer.
            case "key" when words.Length >= 2 && Enum.TryParse(words[1], out KeyCode key):
                float hold = 0;
                if (words.Length == 3 && !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out hold)) break;
                Key(key, hold); return null;
            case "drive" when words.Length == 2 && int.TryParse(words[1], out int n): return Drive(n);
            case "turn": return Turn();
            case "load": Engine.Load(rest); return null;
            case "show":
                string shown = string.Join(Environment.NewLine, Show());
                return shown != "" ? shown : "nothing shows";
        }
        return "unknown command: " + line.Trim() + " (wait S, tap NAME, swipe left|right, click NAME, key KEY [S], drive N, turn, load LEVEL, show)";
    }

    static void Frame()
    {
        if (!Engine.quitRequested) Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        // Rounds to whole frames, so a wait shorter than half a frame runs none.
        for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) Frame();
    }

    /// <summary>Where the active object NAME is on the screen, through the main camera.</summary>
    static Vector3? Aim(string name, out string problem)
    {
        GameObject g = GameObject.Find(name);
        problem = g == null ? "there is no active object " + name : Camera.main == null ? "no camera shows " + name : null;
        if (problem != null) return null;
        Collider box = g.GetComponent<Collider>();
        // Aims at the centre of the box when the object has a collider, otherwise at its position;
        // z is zeroed because only screen x and y are used.
        Vector3 point = Camera.main.WorldToScreenPoint(box != null ? ((BoxCollider)box).bounds.center : g.transform.position);
        return new Vector3(point.x, point.y, 0);
    }

    /// <summary>One frame with one finger on the screen.</summary>
    public static void Touch(Vector2 position, TouchPhase phase, Vector2 delta = default)
    {
        // The touch point is also written as the mouse position, so scripts reading either see the
        // same place.
        Input.touches = new[] { new Touch { position = position, phase = phase, deltaPosition = delta } };
        Input.mousePosition = position;
        Frame();
    }

    public static string Touch(string name, TouchPhase phase)
    {
        Vector3? point = Aim(name, out string problem);
        if (point.HasValue) Touch(point.Value, phase);
        return problem;
    }

    public static string Tap(string name)
    {
        Vector3? point = Aim(name, out string problem);
        // A tap is a Began frame followed by an Ended frame at the same point.
        if (point.HasValue) { Touch(point.Value, TouchPhase.Began); Touch(point.Value, TouchPhase.Ended); }
        return problem;
    }

    public static void Swipe(bool left)
    {
        // At the default width of 800, a left swipe starts at 640 and moves 96 per frame over five
        // frames to 160, a drag of 480 pixels, well past swipeRing's 50.
        float from = Screen.width * (left ? 0.8f : 0.2f), step = Screen.width * 0.12f * (left ? -1 : 1), y = Screen.height / 2f;
        Touch(new Vector2(from, y), TouchPhase.Began);
        for (int i = 1; i <= 5; i++) Touch(new Vector2(from + step * i, y), TouchPhase.Moved, new Vector2(step, 0));
        Touch(new Vector2(from + step * 5, y), TouchPhase.Ended);
    }

    public static string Click(string name)
    {
        Vector3? point = Aim(name, out string problem);
        if (point == null) return problem;
        Input.mousePosition = point.Value;
        Input.mouseButtonDown = true;
        Frame();
        return null;
    }

    public static void Key(KeyCode key, float seconds)
    {
        // Runs at least one frame even for 0 seconds; the key is added again each frame because
        // Input's held keys are cleared at the end of a frame.
        for (int i = 0; i < Math.Max(1, Math.Round(seconds / Engine.FrameTime)); i++)
        {
            Input.heldKeys.Add(key);
            Frame();
        }
    }

    static Waypoints PlayerCar(out string problem)
    {
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Waypoints w = car == null ? null : car.GetComponent<Waypoints>();
        // A car counts only while its Waypoints is enabled and has a current waypoint; Levels
        // builds it disabled.
        problem = w == null || !w.enabled || w.temp == null ? "no race is running: there is no car to drive" : null;
        return problem == null ? w : null;
    }

    /// <summary>The player's car goes through its next waypoints, a frame at each, then faces the next one.</summary>
    public static string Drive(int count)
    {
        Waypoints w = PlayerCar(out string problem);
        for (int i = 0; i < count && w != null && w.gameObject.activeInHierarchy; i++)
        {
            w.transform.LookAt(w.temp.position);
            // The car is placed on its waypoint and a frame runs so the pass can register and
            // advance temp; the car is then turned to face the new temp.
            w.transform.position = w.temp.position;
            Frame();
            w.transform.LookAt(w.temp.position);
        }
        return problem;
    }

    public static string Turn()
    {
        Waypoints w = PlayerCar(out string problem);
        // Multiplying on the left turns the car 180 degrees about world y, reversing its heading.
        if (w != null) w.transform.rotation = Quaternion.Euler(0, 180, 0) * w.transform.rotation;
        return problem;
    }

    /// <summary>A line for each active object that shows something.</summary>
    public static IEnumerable<string> Show()
    {
        foreach (GameObject g in Engine.Scene.Where(o => o.activeInHierarchy))
        {
            SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
            TextMesh mesh = g.GetComponent<TextMesh>();
            Text text = g.GetComponent<Text>();
            if (sprite == null && mesh == null && text == null) continue;
            // The default white and a scale of 1 are left out of the line, so only changed values
            // show.
            Color colour = sprite != null ? sprite.color : text != null ? text.color : Color.white;
            string words = mesh != null ? mesh.text : text != null ? text.text : null;
            Vector3 scale = g.transform.localScale;
            yield return g.name + (words != null ? " \"" + words + "\"" : "") + (colour != Color.white ? " " + colour : "")
                + (Vector3.Distance(scale, Vector3.one) > 1e-5f ? " scale " + scale : "");
        }
    }
}
