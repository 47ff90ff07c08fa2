using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does and drives it with the start's own input lines.
/// </summary>
public abstract class Game
{
    static readonly string[] Monsters = { "BadarMonster", "FlatorMonster", "GoushMonster", "UglorMonster" };
    readonly StringWriter output = new StringWriter();

    protected Game()
    {
        Console.SetOut(output);
        // A new process: the scripts' static state as it is before any game.
        Ads.revmob = null;
        CameraMovement.score = 0;
        GameplayGUIs.isGameOver = false;
        MushroomsManager.isHitonMushroom = false;
        TreeStumpManager.isHitonTreeStump = false;
        Program.Boot();
    }

    // Runs the lines and returns what they printed.
    protected string Play(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines)
            Program.Step(line);
        return output.GetStringBuilder().ToString(start, output.GetStringBuilder().Length - start);
    }

    protected void StartGame()
    {
        Play("click 170 580", "frames 1");
    }

    // Raises the ball a little each frame, so that every frame reaches a new height.
    protected void Climb(int frames)
    {
        float y = Y("Ball");
        for (int i = 1; i <= frames; i++)
            Program.Step("move Ball 0 " + (y + i * 0.01f));
    }

    // Climbs until the first tree stump appears and lands the ball on it.
    protected void RideStump()
    {
        StartGame();
        Climb(25000);
        Play("move Ball 0 " + (Y("TreeStump(Clone)") + 20), "hit Ball TreeStump(Clone)");
    }

    protected static bool Exists(string path)
    {
        try
        {
            Program.Find(path);
            return true;
        }
        catch (KeyNotFoundException)
        {
            return false;
        }
    }

    protected static float Y(string path)
    {
        return Program.Find(path).transform.position.y;
    }

    protected static string Monster()
    {
        return Monsters.Select(name => name + "(Clone)").Single(Exists);
    }

    protected static List<string> ActiveKillers(string patch)
    {
        return Enumerable.Range(1, 8).Select(i => patch + "/KillerFlipper" + i).Where(path => Program.Find(path).active).ToList();
    }
}
