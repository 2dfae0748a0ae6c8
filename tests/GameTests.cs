/*
 * Drives the game end to end through Program.Command, with Console output redirected into a
 * StringWriter so each test asserts on the exact lines the engine prints. The constructor runs
 * before every test, so each starts at a freshly drawn main menu. Click coordinates are points on
 * the fixed 1280x720 screen that fall inside the rectangles the scripts draw.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each part of the game. Each opens the main menu through the start's own levels
/// and plays typed commands, as a player would; the engine is shared, so these tests run one at a
/// time.
/// </summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        // playercount is static and outlives a test, so it is zeroed before the menu is built.
        CarSelection1.playercount = 0;
        Program.Start();
    }

    /// <summary>Plays the commands and returns the lines printed on the way.</summary>
    string[] Play(params string[] commands)
    {
        // Cleared first, so only the lines printed by these commands are returned;
        // RemoveEmptyEntries drops the empty piece after the last newline.
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
            Program.Command(command);
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    void Fight()
    {
        // Fight, then Play from the selection, then one frame for carselector's Start, which
        // spawns player1(Clone) since playercount is 0.
        Play("click 100 300", "click 1000 620", "frame");
    }

    [Fact]
    public void MainMenuLoadsFightAndHelpSwapsToCreditsAndBackAndQuits()
    {
        Assert.Contains("texture logo1 at 64,14 size 512x288", Play("look"));
        Assert.Equal(new[] { "level playerselection loaded" }, Play("click 100 300"));
        // Start again goes back to the main menu, since the level swap happens at the end of its
        // first frame.
        Program.Start();
        Assert.Equal(new[] { "level intro loaded" }, Play("click 100 400"));
        Program.Start();
        string[] credits = Play("click 100 480", "frame", "look");
        Assert.Contains("window creditstex at 0,0 size 1280x720", credits);
        Assert.DoesNotContain("button fight at 64,293.9 size 320x60", credits);
        Assert.Contains("button fight at 64,293.9 size 320x60", Play("click 1100 600", "frame", "look"));
        Assert.Equal("quit", Play("click 100 580")[0]);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void SelectionStepsWithinTheFourCharactersAndPaintsTheChosenOne()
    {
        // A press at 100,320 on the first character leaves playercount at 0.
        Play("click 100 300", "click 100 320");
        Assert.Equal(0, CarSelection1.playercount);
        // Four presses print only three steps and end at 3, so the fourth press past car4 changes
        // nothing.
        Assert.Equal(new[] { "car1 hidden", "car2 shown", "car2 hidden", "car3 shown", "car3 hidden", "car4 shown" },
            Play("click 1150 320", "click 1150 320", "click 1150 320", "click 1150 320"));
        Assert.Equal(3, CarSelection1.playercount);
        Assert.Equal(new[] { "car4 material car4violet" }, Play("click 980 80"));
        Assert.Equal(6, CarSelection1.car4color);
        Assert.Equal(new[] { "level mainmenu loaded" }, Play("click 100 620"));
        Assert.Contains("level scene loaded", Play("click 100 300", "click 1000 620"));
    }

    [Fact]
    public void PlaySpawnsTheChosenCharacter()
    {
        // The range [^1..] keeps only the last printed line.
        Assert.Equal(new[] { "player2(Clone) spawned" }, Play("click 100 300", "click 1150 320", "click 1000 620", "frame")[^1..]);
    }

    [Fact]
    public void FightButtonsPlayTheirMovesAndTheGuardChangesOnce()
    {
        Fight();
        // Each click plays one move. The first hold plays block; the second prints nothing because
        // the guard is already up; the first frame with no pointer plays idle; the second prints
        // nothing.
        string[] moves = Play("click 1130 500", "click 1130 680", "click 1030 600", "click 1230 600",
            "hold 1130 600", "hold 1130 600", "frame", "frame");
        Assert.Equal(new[] { "jab", "cross", "uppercutleft", "uppercutright", "block", "idle" },
            Array.ConvertAll(moves, line => line.Replace("player1(Clone) plays ", "")));
    }

    [Fact]
    public void PauseHidesCombatAndStopsTimeUntilResumedOrLeft()
    {
        Fight();
        // The pause button is 1280/2.2=581.8, 720/50=14, 1280/11=116, 720/10=72, so 600,40 lies
        // inside it; while paused only pause and mainmenu are drawn.
        string[] paused = Play("click 600 40", "look");
        Assert.True(pause.isPaused);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(new[] { "button pause at 581.8,14 size 116x72", "button mainmenu at 512,300 size 256x72" }, paused);
        Assert.Contains("button leftpunch at 1094,480 size 80x72", Play("click 600 40", "look"));
        Assert.Equal(1f, Time.timeScale);
        // 600,320 hits the main menu button at 512,300 size 256x72.
        Assert.Equal(new[] { "level mainmenu loaded" }, Play("click 600 40", "click 600 320"));
        Assert.Equal(0f, Time.timeScale);
        // The main menu's Start, run on this frame, resets timeScale to 1.
        Play("frame");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void MoveturnStickWalksByItsVerticalAxisAndOtherSticksDoNothing()
    {
        Fight();
        Assert.Equal(new[] { "player1(Clone) plays caminar_derecha", "player1(Clone) plays avanzar", "player1(Clone) plays idle" },
            Play("joystick moveturn 0 0.3", "joystick moveturn 0 -0.5", "release moveturn"));
        // Another stick's name is ignored, and moveturn with a vertical axis of 0 plays nothing.
        Assert.Empty(Play("joystick other 0 1", "release other", "joystick moveturn 1 0"));
    }

    [Fact]
    public void HelpModelPlaysEachMoveAndKeepsTimeRunning()
    {
        Play("click 100 400");
        // Stopped first, so the final assertion shows that the help level puts time back to 1.
        Time.timeScale = 0f;
        string[] moves = Play("click 100 270", "click 100 340", "click 100 420", "click 100 490",
            "hold 100 560", "hold 100 560", "frame", "frame");
        Assert.Equal(new[] { "uppercutright", "uppercutleft", "jab", "cross", "block", "idle" },
            Array.ConvertAll(moves, line => line.Replace("model plays ", "")));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { "level mainmenu loaded" }, Play("click 1100 620"));
    }
}
