/*
 * Tests the ball's contacts with mushrooms, stumps, flippers, coins, killer flippers, vortices and
 * monsters by driving the game through text input lines. Each test inherits Game, whose
 * constructor resets the scripts' shared static flags and boots a fresh game, so no test depends
 * on an earlier one. Play runs lines such as move, hit and frames and returns what they printed.
 * The asserts search that output for sound and "no contact" messages, and check static flags,
 * heights and whether objects still exist.
 */
using UnityEngine;
using Xunit;

public class ContactTests : Game
{
    [Fact]
    public void A_mushroom_landing_pushes_the_ball_up_for_half_a_second()
    {
        StartGame();
        // The flag must still be set after 23 frames and cleared by frame 26, which brackets how
        // long the push lasts.
        Play("move Ball 0 320", "hit Ball Patch1/Mushroom", "frames 23");
        Assert.True(MushroomsManager.isHitonMushroom);
        Play("frames 3");
        Assert.False(MushroomsManager.isHitonMushroom);
        // Starting from 320, the ball must have risen by 20 to 40.
        Assert.InRange(Y("Ball"), 340, 360);
    }

    [Fact]
    public void A_stump_landing_pushes_the_ball_up_for_two_seconds()
    {
        RideStump();
        // The height after a stump ride varies, so the rise is measured from the landing point.
        float landed = Y("Ball");
        Play("frames 98");
        Assert.True(TreeStumpManager.isHitonTreeStump);
        Play("frames 3");
        Assert.False(TreeStumpManager.isHitonTreeStump);
        // The push must carry the ball 700 to 900 above where it landed.
        Assert.InRange(Y("Ball") - landed, 700, 900);
    }

    [Fact]
    public void A_mushroom_is_passed_from_below_and_solid_from_above_where_a_landing_plays_its_sound()
    {
        StartGame();
        // At 280 and 315 the ball counts as below the mushroom and passes through; at 320 it
        // lands.
        Play("move Ball 0 280");
        Assert.Contains("no contact", Play("hit Ball Patch1/Mushroom"));
        Play("move Ball 0 315");
        Assert.Contains("no contact", Play("hit Ball Patch1/Mushroom"));
        Play("move Ball 0 320");
        Assert.Contains("Sound: MushroomJump", Play("hit Ball Patch1/Mushroom"));
    }

    [Fact]
    public void A_stump_is_passed_from_below_and_solid_from_above_where_a_landing_plays_its_sound()
    {
        StartGame();
        Climb(25000);
        // Ten above the stump still passes through; twenty above lands.
        Play("move Ball 0 " + (Y("TreeStump(Clone)") + 10));
        Assert.Contains("no contact", Play("hit Ball TreeStump(Clone)"));
        Play("move Ball 0 " + (Y("TreeStump(Clone)") + 20));
        Assert.Contains("Sound: StumpJump", Play("hit Ball TreeStump(Clone)"));
    }

    [Fact]
    public void The_ball_passes_a_flipper_from_below_and_meets_it_from_above()
    {
        StartGame();
        Play("move Ball 0 650");
        Assert.Contains("no contact", Play("hit Ball Patch1/Flipper"));
        Play("move Ball 0 720");
        Assert.DoesNotContain("no contact", Play("hit Ball Patch1/Flipper"));
        // Back at 650 the ball passes again, so meeting the flipper once does not leave it solid.
        Play("move Ball 0 650");
        Assert.Contains("no contact", Play("hit Ball Patch1/Flipper"));
    }

    [Fact]
    public void A_coin_scores_25_once_for_the_ball_alone_and_is_gone()
    {
        StartGame();
        // Only the ball collects coins: a mushroom touching the coin scores nothing.
        Play("hit Patch1/Mushroom Patch1/Coin");
        Assert.Equal(0, CameraMovement.score);
        Play("hit Ball Patch1/Coin");
        Assert.Equal(25, CameraMovement.score);
        Assert.False(Program.Find("Patch1/Coin").active);
        // The deactivated coin reports no contact, so a second hit cannot score again.
        Assert.Contains("no contact", Play("hit Ball Patch1/Coin"));
        Assert.Equal(25, CameraMovement.score);
    }

    [Fact]
    public void A_killer_flipper_ends_the_game_when_the_ball_touches_it()
    {
        StartGame();
        Play("hit Ball Patch1/NorthBorder", "frames 1");
        // Crossing the first patch's north border and stepping a frame sets up Patch2. The test
        // takes the first of Patch2's active killer flippers, so it needs at least one.
        string killer = ActiveKillers("Patch2")[0];
        // A non-ball object touching the killer flipper must not end the game.
        Play("hit Patch2/Mushroom " + killer);
        Assert.False(GameplayGUIs.isGameOver);
        Assert.Contains("Sound: RollUpDie", Play("hit Ball " + killer));
        Assert.True(GameplayGUIs.isGameOver);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void During_a_stump_ride_a_vortex_is_harmless_and_one_far_below_the_ball_is_removed()
    {
        RideStump();
        GameObject vortex = GameObject.Find("Vortex(Clone)");
        Play("hit Ball Vortex(Clone)");
        Assert.False(GameplayGUIs.isGameOver);
        // The vortex survives at 249 above it and is no longer found at 251, which puts the
        // removal threshold between the two.
        Play("move Ball 0 " + (vortex.transform.position.y + 249));
        Assert.Same(vortex, GameObject.Find("Vortex(Clone)"));
        Play("move Ball 0 " + (vortex.transform.position.y + 251));
        Assert.NotSame(vortex, GameObject.Find("Vortex(Clone)"));
    }

    [Fact]
    public void A_monster_hit_from_below_ends_the_game()
    {
        StartGame();
        Play("hit Ball Patch1/NorthBorder", "frames 1");
        // Monster throws unless exactly one of the four monster clones exists.
        string monster = Monster();
        Play("move Ball 0 " + (Y(monster) - 30));
        Assert.Contains("Sound: RollUpDie", Play("hit Ball " + monster));
        Assert.True(GameplayGUIs.isGameOver);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void A_monster_landed_on_dies_and_one_far_below_the_ball_is_removed()
    {
        StartGame();
        Play("hit Ball Patch1/NorthBorder", "frames 1");
        string monster = Monster();
        Play("move Ball 0 " + (Y(monster) + 30));
        Assert.Contains("Sound: MonsterDie", Play("hit Ball " + monster));
        Assert.False(GameplayGUIs.isGameOver);
        // The dead monster lingers through 45 frames and is gone by 55.
        Play("frames 45");
        Assert.True(Exists(monster));
        Play("frames 10");
        Assert.False(Exists(monster));

        // Crossing into the next patch yields a fresh monster, which is removed once the ball is
        // 251 above it.
        Play("hit Ball Patch2/NorthBorder", "frames 1");
        monster = Monster();
        Play("move Ball 0 " + (Y(monster) + 251));
        Assert.False(Exists(monster));
    }

    [Fact]
    public void During_a_stump_ride_a_monster_turns_into_a_trigger_and_dies_on_contact()
    {
        RideStump();
        Play("hit Ball Patch1/NorthBorder", "frames 1");
        string monster = Monster();
        // The ride turns the monster's collider into a trigger, so touching it kills the monster
        // instead of ending the game.
        Assert.True(Program.Find(monster).collider.isTrigger);
        Play("hit Ball " + monster);
        Assert.False(Exists(monster));
        Assert.False(GameplayGUIs.isGameOver);
    }
}
