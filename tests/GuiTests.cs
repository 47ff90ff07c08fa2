/*
 * Tests the menus, the pause and game-over screens and the ad session by clicking screen positions
 * and pressing keys through Play. The asserts check the printed ad, URL, level-load and sound
 * messages. They also check Host's drawn windows, quit flag and loaded level, together with
 * Time.timeScale and AudioListener.pause. The Game constructor boots the main menu, so each test
 * starts there.
 */
using UnityEngine;
using Xunit;

public class GuiTests : Game
{
    [Fact]
    public void Ads_starts_the_session_on_waking_and_keeps_it_across_a_level_load()
    {
        // The constructor cleared Ads.revmob before booting, so a non-null value here was created
        // when the menu woke. Loading the game level must keep both that instance and the Ads
        // object.
        RevMob session = Ads.revmob;
        Assert.NotNull(session);
        StartGame();
        Assert.Same(session, Ads.revmob);
        Assert.True(Exists("Ads"));
    }

    [Fact]
    public void Main_menu_shows_ads_and_its_buttons_open_credits_pages_the_game_and_quit()
    {
        string shown = Play("frames 1");
        Assert.Contains("Ad: fullscreen", shown);
        Assert.Contains("Ad: banner", shown);
        // A click away from every button opens nothing and loads nothing.
        string outside = Play("click 600 100");
        Assert.DoesNotContain("OpenURL", outside);
        Assert.DoesNotContain("LoadLevel", outside);

        Assert.Contains("Ad: fullscreen", Play("click 170 650"));
        Assert.Contains("FunctionCreditsWindow", Host.drawn);
        // The credits window disappears only after the close click and one frame.
        Play("click 310 870", "frames 1");
        Assert.DoesNotContain("FunctionCreditsWindow", Host.drawn);

        Assert.Contains("OpenURL http://www.facebook.com/", Play("click 460 820"));
        Assert.Contains("OpenURL http://www.samplestudio.example/", Play("click 540 820"));
        Assert.Contains("OpenURL http://www.samplestudio.example/", Play("click 170 720"));
        Assert.Contains("Quit", Play("key Escape"));
        Assert.True(Host.quit);

        // Quitting ended the session, so the menu is booted again before the play button is tried.
        Program.Boot();
        Assert.Contains("LoadLevel Simulation", Play("click 170 580"));
        Assert.Equal("Simulation", Host.level);
    }

    [Fact]
    public void Pause_freezes_time_and_sound_until_Resume_and_Menu_brings_both_back()
    {
        StartGame();
        // Pausing shows an ad, stops time and mutes audio until Resume undoes both.
        Assert.Contains("Ad: fullscreen", Play("click 530 40"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Contains("FunctionPauseWindow", Host.drawn);

        Play("click 320 430", "frames 1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.DoesNotContain("FunctionPauseWindow", Host.drawn);

        // Going to the menu from pause must restore the time scale, and the menu and mushroom
        // sounds that follow show that audio was unpaused.
        Assert.Contains("LoadLevel MainMenu", Play("click 530 40", "click 320 560"));
        Assert.Equal("MainMenu", Host.level);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Sound: ButtonClick", Play("click 170 650"));
        Play("click 170 580", "frames 1", "move Ball 0 320");
        Assert.Contains("Sound: MushroomJump", Play("hit Ball Patch1/Mushroom"));
    }

    [Fact]
    public void Game_over_shows_the_score_and_Play_Again_or_Menu_leave_it()
    {
        StartGame();
        Play("hit Ball Patch1/Coin", "move Ball 0 -300");
        Assert.True(GameplayGUIs.isGameOver);
        // The game-over window is drawn together with the score, which is 25 from the single coin.
        Assert.Equal(new[] { "FunctionGameOverWindow", "25" }, Host.drawn);

        Assert.Contains("LoadLevel Simulation", Play("click 320 540"));
        Assert.False(GameplayGUIs.isGameOver);
        Assert.Equal(1, Time.timeScale);
        // Play Again reloads the level with the flag cleared, time running and the ball back at
        // zero.
        Assert.Equal(0, Y("Ball"));

        Play("frames 1", "move Ball 0 -300", "click 530 40");
        Assert.Contains("LoadLevel MainMenu", Play("click 320 630"));
        Assert.Equal("MainMenu", Host.level);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }
}
