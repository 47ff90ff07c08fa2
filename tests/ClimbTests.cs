/*
 * Checks the Simulation level's climbing rules from outside. Each test starts a game through the
 * shared base class and feeds input lines in the format Program.Act reads. It then reads back
 * positions, objects, textures and static flags of the objects Levels builds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ClimbTests : Game
{
    [Fact]
    public void Camera_follows_the_ball_up_scores_new_heights_and_ends_the_game_below_the_screen_once_stopped()
    {
        StartGame();
        Play("move Ball 0 300");
        Assert.Equal(300, Y("Main Camera"));
        Assert.Equal(2, CameraMovement.score);
        Play("frames 1");
        Assert.Equal(2, CameraMovement.score);

        // More than 250 below its peak the ball stops the camera, which stays put below it.
        Play("move Ball 0 49", "move Ball 0 10");
        // The ball ended 251 below its peak of 300, so the camera stays at 49 when the ball drops
        // to 10.
        Assert.Equal(49, Y("Main Camera"));
        Assert.False(GameplayGUIs.isGameOver);
        Play("move Ball 0 -216");
        Assert.False(GameplayGUIs.isGameOver);
        // With the camera at 49 and orthographicSize 240, the screen's lower edge is at -191.
        // These asserts put the end of the game between 25 and 26 units below that edge.
        Play("move Ball 0 -217");
        Assert.True(GameplayGUIs.isGameOver);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void A_vortex_then_a_tree_stump_appear_above_the_ball_at_their_score_intervals()
    {
        StartGame();
        Climb(9999);
        Assert.False(Exists("Vortex(Clone)"));
        Climb(1);
        Assert.Equal(Y("Ball") + 150, Y("Vortex(Clone)"), 2);
        Climb(14999);
        Assert.False(Exists("TreeStump(Clone)"));
        Climb(1);
        Assert.Equal(Y("Ball") + 200, Y("TreeStump(Clone)"), 2);
    }

    [Fact]
    public void Crossing_a_NorthBorder_adds_the_next_patch_with_a_monster_and_removes_the_one_before()
    {
        StartGame();
        Play("hit Ball Patch1/NorthBorder", "frames 1");
        // Patch2 sits 1272 above Patch1, and Patch3 twice that at 2544. The monster must lie 200
        // to 499 above Patch2's origin.
        Assert.Equal(1272, Y("Patch2"));
        Assert.True(Exists("Patch1"));
        Assert.Single(ActiveKillers("Patch2"));
        Assert.InRange(Y(Monster()) - 1200, 272, 571);
        // Host.Contact must drop the second touch on the same border. That means its collider is
        // now disabled, its object is inactive, or the pair is listed in Physics.ignored.
        Assert.Contains("no contact", Play("hit Ball Patch1/NorthBorder", "frames 1"));
        Assert.False(Exists("Patch3"));

        Play("hit Ball Patch2/NorthBorder", "frames 1");
        Assert.Equal(2544, Y("Patch3"));
        Assert.False(Exists("Patch1"));
        Assert.Empty(ActiveKillers("Patch3"));
    }

    [Fact]
    public void The_splash_shows_itself_plays_once_and_goes_and_a_vortex_loops_its_frames()
    {
        StartGame();
        Assert.True(Program.Find("Splash").renderer.enabled);
        Assert.Equal("Splash1", Program.Find("Splash").renderer.material.mainTexture.name);
        // 20 frames at the 0.02 step are 0.4 seconds of scaled time. Levels gave the splash three
        // images and a frameLimit of 0.1.
        Play("frames 20");
        Assert.False(Exists("Splash"));

        Climb(10000);
        Renderer vortex = Program.Find("Vortex(Clone)").renderer;
        List<string> shown = new List<string>();
        // 30 frames cover 0.6 seconds, against the vortex's four images and frameLimit of 0.1.
        // Vortex1 must appear again after Vortex4.
        for (int i = 0; i < 30; i++)
        {
            Play("frames 1");
            if (shown.LastOrDefault() != vortex.material.mainTexture.name)
                shown.Add(vortex.material.mainTexture.name);
        }
        Assert.Equal(new[] { "Vortex1", "Vortex2", "Vortex3", "Vortex4", "Vortex1" }, shown.Take(5));
    }
}
