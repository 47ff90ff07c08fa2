/*
 * Runs the game as a console program. Boot registers the levels and has Host start MainMenu. Main
 * then feeds each standard-input line to Step until input ends or Application.Quit sets Host.quit.
 * Step turns a line into one host event through Act and runs the frames Act asks for. It then
 * prints the level, the camera's GUIText text, the time scale, the ball's position and the GUI
 * labels drawn in the last pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part with the stand-in. It loads MainMenu, then reads host input from
/// standard input, one event a line, runs a frame after each and prints a status line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Boot();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
            Step(line);
    }

    public static void Boot()
    {
        Levels.Register();
        Host.Start("MainMenu");
    }

    public static void Step(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines, and lines whose first word starts with #, end here before any frame runs.
        if (word.Length == 0 || word[0].StartsWith("#"))
            return;
        // Stays 1 when Act throws, so a failing line still advances one frame. For example, "move
        // Nothing 0 0" prints "no object Nothing" and then runs a frame.
        int frames = 1;
        try
        {
            frames = Act(word);
        }
        catch (KeyNotFoundException e)
        {
            Console.WriteLine(e.Message);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
        {
            // Reached by an unknown command (Act's closing FormatException), a missing word
            // (IndexOutOfRangeException), a key name KeyCode lacks (ArgumentException from
            // Enum.Parse) or a number out of range.
            Console.WriteLine("cannot read: " + line.Trim());
        }
        // "frames 0" or a negative count runs no frame, and the loop stops as soon as
        // Application.Quit sets Host.quit.
        for (int i = 0; i < frames && !Host.quit; i++)
            Host.Frame();
        // In MainMenu neither object exists, so the status shows "-" for score and ball.
        GameObject camera = GameObject.Find("Main Camera"), ball = GameObject.Find("Ball");
        Console.WriteLine("{0} | score {1} | timeScale {2} | ball {3} | gui {4}", Host.level,
            camera == null ? "-" : camera.transform.guiText.text, Time.timeScale,
            ball == null ? "-" : Text(ball.transform.position), string.Join(", ", Host.drawn));
    }

    // Passes one event to the host; returns how many frames pass after it.
    static int Act(string[] word)
    {
        switch (word[0])
        {
            case "click":
                Host.Tap(float.Parse(word[1]), float.Parse(word[2]));
                return 1;
            case "key":
                Host.Press(Enum.Parse<KeyCode>(word[1]));
                return 1;
            case "move":
                Transform moved = Find(word[1]).transform;
                moved.position = new Vector3(float.Parse(word[2]), float.Parse(word[3]), moved.position.z);
                return 1;
            case "hit":
                if (!Host.Contact(Find(word[1]), Find(word[2])))
                    Console.WriteLine("no contact");
                return 1;
            case "frames":
                return int.Parse(word[1]);
            case "show":
                Show(Find(word[1]));
                return 1;
        }
        throw new FormatException();
    }

    // An object by name, or by a path such as Patch2/NorthBorder for a child.
    public static GameObject Find(string path)
    {
        // Only the first part goes through GameObject.Find, which sees active objects alone. Later
        // parts use FindChild, which also finds inactive children, so Patch1/KillerFlipper3
        // resolves while that flipper is off.
        string[] part = path.Split('/');
        GameObject obj = GameObject.Find(part[0]);
        foreach (string name in part.Skip(1))
        {
            Transform child = obj == null ? null : obj.transform.FindChild(name);
            obj = child == null ? null : child.gameObject;
        }
        if (obj == null)
            throw new KeyNotFoundException("no object " + path);
        return obj;
    }

    static void Show(GameObject obj)
    {
        Collider collider = obj.collider;
        Renderer renderer = obj.renderer;
        // A renderer without a texture prints on or off with no name, and inactive children are
        // marked (off).
        Console.WriteLine("{0}: {1}, at {2}, collider {3}, renderer {4}, children {5}", obj.name, obj.active ? "active" : "inactive",
            Text(obj.transform.position),
            collider == null ? "-" : (collider.enabled ? "on" : "off") + (collider.isTrigger ? " trigger" : ""),
            renderer == null ? "-" : (renderer.enabled ? "on " : "off ") + renderer.material.mainTexture?.name,
            string.Join(" ", obj.transform.Select(c => c.name + (c.gameObject.active ? "" : "(off)"))));
    }

    static string Text(Vector3 v)
    {
        // Up to two decimals with trailing zeros dropped, e.g. (0, 1272, 0) or (0, 12.5, -10).
        return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
    }
}
