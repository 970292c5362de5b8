/*
 * Drives the menu, scene-loading, pause, timer and close-hint components directly and checks the
 * engine state they change: the active scene name, Application.quitRequested, Time.timeScale,
 * cursor visibility and the pause flag. Scripts whose logic runs per frame or per GUI pass need
 * Frames before any assertion, and the pause and timer helpers already run those frames.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Main menus, scene change, pause menu, speedrun timer, close hint.
public class MenuTests : SceneTest
{
    /// <summary>
    /// Scene checks read the active scene name as soon as the call returns, so a load passes only
    /// if it has taken effect by then.
    /// </summary>
    static string SceneName => SceneManager.GetActiveScene().name;

    [Fact]
    public void MainMenuButtonsLoadTheirScenesAndQuit()
    {
        var menu = Add<HauptmenuScript>();
        var eMenu = Add<E_HauptmenuScript>();
        (Action click, string scene)[] buttons =
        {
            (menu.Lvl1, "Level1"), (menu.Lvl2, "Level2"), (menu.Lvl3, "Level3"), (menu.Lvl4, "Level4"),
            (menu.Lvl5, "Level5"), (menu.Speedrun, "Speedrun"), (menu.Back, "Start"),
            (eMenu.Lvl1, "E_Level1"), (eMenu.Lvl2, "E_Level2"), (eMenu.Lvl3, "E_Level3"), (eMenu.Lvl4, "E_Level4"),
            (eMenu.Lvl5, "E_Level5"), (eMenu.Speedrun, "E_Speedrun"), (eMenu.Back, "Start"),
        };
        foreach ((Action click, string scene) in buttons)
        {
            click();
            Assert.Equal(scene, SceneName);
        }
        foreach (Action quit in new Action[] { menu.Quit, eMenu.Quit })
        {
            // Resetting before each quit clears the flag the previous quit set, so each Quit
            // method must set it on its own.
            Host.Reset();
            quit();
            Assert.True(Application.quitRequested);
        }
    }

    [Fact]
    public void SceneLoaderLoadsItsSceneWhenThePlayerReachesIt()
    {
        Cursor.visible = false;
        var loader = Add<SceneLoader>();
        loader.Scene = "Level2";
        // A contact from a body not tagged Player must leave the starting Test scene and the
        // hidden cursor as they were.
        Touch(loader, Body("Fish"));
        Assert.Equal("Test", SceneName);
        Assert.False(Cursor.visible);

        Touch(loader, Body("Player"));
        Assert.Equal("Level2", SceneName);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void ButtonsLoadTheirSceneOrQuit()
    {
        var button = Add<SceneLoaderButton>();
        button.SceneToLoad = "Level3";
        button.Press();
        Assert.Equal("Level3", SceneName);
        Add<Quit>().Press();
        Assert.True(Application.quitRequested);
    }

    PauseMenu StartPaused()
    {
        var pause = Add<PauseMenu>();
        pause.pauseMenuUI = new GameObject("PauseMenuUI");
        pause.SceneToLoad = "Level1";
        pause.HauptmenuToLoad = "Start";
        Cursor.visible = false;
        // One frame lets the pause menu's start-up run, and the tests expect it to begin paused
        // with the cursor shown again.
        Frames(1);
        return pause;
    }

    static void AssertPaused(PauseMenu pause, bool paused)
    {
        Assert.Equal(paused, PauseMenu.GameIsPaused);
        // Paused means a time scale of exactly 0 and running means exactly 1, with the UI object
        // and cursor shown only while paused.
        Assert.Equal(paused ? 0 : 1, Time.timeScale);
        Assert.Equal(paused, pause.pauseMenuUI.activeSelf);
        Assert.Equal(paused, Cursor.visible);
    }

    [Fact]
    public void PauseMenuStartsPausedAndItsButtonsWork()
    {
        Scenes.Ground(0, -1, 100);
        GameObject player = Scenes.Player();
        PauseMenu pause = StartPaused();
        AssertPaused(pause, true);
        Input.SetAxisRaw("Horizontal", 1);
        Frames(3);
        // With time scale 0, the held input gives no horizontal speed.
        Assert.Equal(0, player.GetComponent<Rigidbody2D>().velocity.x);

        pause.Resume();
        AssertPaused(pause, false);
        pause.Restart();
        Assert.Equal("Level1", SceneName);
        pause.Hauptmenu();
        Assert.Equal("Start", SceneName);
        pause.Quit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void EscapeResumesThenPausesAgain()
    {
        PauseMenu pause = StartPaused();
        Input.SetKeyDown(KeyCode.Escape);
        Frames(1);
        AssertPaused(pause, false);
        // A key-down lasts one frame, so this frame without it must not toggle again, while the
        // second press pauses.
        Frames(1);
        AssertPaused(pause, false);
        Input.SetKeyDown(KeyCode.Escape);
        Frames(1);
        AssertPaused(pause, true);
    }

    TimeStop Timer()
    {
        var timer = Add<TimeStop>();
        timer.Player = Body("Player").transform;
        timer.TextBox = timer.gameObject.AddComponent<Text>();
        Frames(3);
        return timer;
    }

    [Fact]
    public void TimerStartsStoppedThenCountsScaledTimeAndShowsIt()
    {
        TimeStop timer = Timer();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0", timer.TextBox.text);

        Time.timeScale = 1;
        Frames(2);
        // Two frames at scale 1 give 0.04, that is 0.02 s of scaled time per frame, and the text
        // shows that value's ToString.
        Assert.Equal(0.04f, timer.stopper, 5);
        Assert.Equal(timer.stopper.ToString(), timer.TextBox.text);
    }

    [Fact]
    public void TimerStandsStillOnceThePlayerIsAboveTheGoal()
    {
        TimeStop timer = Timer();
        Time.timeScale = 1;
        // At y 1001 the player is past the goal, so the stopper stays 0 even though time runs.
        timer.Player.position = new Vector3(0, 1001, 0);
        Frames(2);
        Assert.Equal(0, timer.stopper);
        Assert.Equal("0", timer.TextBox.text);
    }

    [Fact]
    public void CloseHintShowsItsTextOnEachGuiPass()
    {
        var hint = Add<CloseOnALTF4>();
        // The field is non-public, so it is read and written by reflection.
        FieldInfo close = typeof(CloseOnALTF4).GetField("Close", BindingFlags.Instance | BindingFlags.NonPublic);
        Frames(1);
        Assert.Equal("Close with Alt + F4", close.GetValue(hint));
        close.SetValue(hint, new string('x', 60));
        Frames(1);
        // A 60-character text is shortened to 50 characters by the next GUI pass.
        Assert.Equal(new string('x', 50), close.GetValue(hint));
    }
}
