/*
 * Plays the game through Host: each test builds the scene, feeds it typed commands and checks
 * MainControl's statics, the HUD texts, which objects are active and what the stubs logged. The
 * constructor captures the console, empties the prefs and starts, so every test begins at a first
 * run with no save. StartAt saves a stage and a coin count first, so the rebuilt scene loads them.
 * A restart keeps the prefs, and several tests use one to check what was saved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps static state, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// MainControl's jobs, played through the scene that example/ builds, on empty prefs.
/// </summary>
public class GameTests
{
    StringWriter log = new StringWriter();

    public GameTests()
    {
        // Debug.Log writes to the console, so the Animator and ad stubs' messages land in log for
        // Count.
        Console.SetOut(log);
        // Clears the prefs in memory, loading the file first if they are not yet loaded, so the
        // game sees no save; the file is rewritten only when Save runs.
        PlayerPrefs.DeleteAll();
        Start();
    }

    /// Starts the program again, its static flags as a new process has them.
    static void Start()
    {
        // Player.Reset in Build clears only engine state, so the game's static flags left by the
        // last test are reset here.
        MainControl.Yolu = false;
        MainControl.nochage = false;
        Character_Control.StartMove = false;
        Character_Control.OnMove = false;
        ClickiconControl.wallstate = false;
        ClickiconControl.boxstate = false;
        LastStage.lastfade = false;
        Host.Build();
        Player.Frame();
    }

    static void StartAt(int stage, int coins)
    {
        // Set on the running CoinManager and written by Savelove, so the scene that Start builds
        // reads them back.
        CoinManager.Instance.OpenS = stage;
        CoinManager.Instance.Love = coins;
        CoinManager.Instance.Savelove();
        Start();
    }

    static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            // The command is the failure message, so an unknown command names itself.
            Assert.True(Host.Command(command), command);
        }
    }

    int Count(string text)
    {
        // Counts occurrences in all captured output: a log holding the text twice splits into
        // three pieces, giving 2.
        return log.ToString().Split(text).Length - 1;
    }

    [Fact]
    public void StartLoadsTheSavedStageWithItsMoves()
    {
        StartAt(3, 7);
        Assert.Equal(3, MainControl.nowStage);
        Assert.Equal("7", Host.main.LoveText.text);
        // Stage 3 is expected to start with 6 moves.
        Assert.Equal("6", Host.main.ShoeText.text);
    }

    [Fact]
    public void TapPlacesTheCursorAndWalksThere()
    {
        Play("tap 540 900");
        // The stub camera maps screen (540, 900) to ground (5.4, 0, 9); the cursor sits 0.05 above
        // that point.
        Assert.Equal(new Vector3(5.4f, 0.05f, 9f), Host.main.Cursor.transform.position);
        Assert.Equal(1, Count("Animator Cursor: Click"));
        Play("wait 0.2");
        // The first stage starts with one move, spent once the walk begins.
        Assert.Equal(0, CoinManager.Instance.Shoedata);
        Assert.True(MainControl.OnGame);
        Play("wait 3");
        // Within 3 s the character reaches the cursor and the first tutorial hides.
        Assert.Equal(Host.main.Cursor.transform.position, Host.character.transform.position);
        Assert.False(Host.main.Tutorial1.activeSelf);
    }

    [Theory]
    [InlineData(200, 200, 0f, 0f, 800f)]
    [InlineData(-200, 200, -800f, 0f, 0f)]
    [InlineData(-200, -200, 0f, 0f, -800f)]
    [InlineData(200, -200, 800f, 0f, 0f)]
    [InlineData(30, -20, 5.7f, 0.05f, 8.8f)]
    public void DragDirectionPicksTheDestination(int dx, int dy, float x, float y, float z)
    {
        // A release 200 units off along a diagonal picks a point 800 along one axis. The short
        // drag (30, -20) instead lands at its release point (570, 880), which is ground (5.7,
        // 8.8).
        Play("swipe 540 900 " + (540 + dx) + " " + (900 + dy));
        Assert.Equal(new Vector3(x, y, z), Host.main.Cursor.transform.position);
    }

    [Theory]
    [InlineData(700, 200, true)]
    [InlineData(600, 1600, true)]
    [InlineData(200, 1600, false)]
    [InlineData(540, 1800, false)]
    [InlineData(540, 50, false)]
    public void OnlyReleasesInThePlayBandsMove(int x, int y, bool moves)
    {
        // Moves drop from 1 to 0 only after a release that walks, so the last three points do not
        // move the character.
        Play("tap " + x + " " + y, "wait 0.2");
        Assert.Equal(moves ? 0 : 1, CoinManager.Instance.Shoedata);
    }

    [Fact]
    public void WallIconArmsOnlyWithWallsLeftAndAReleaseDisarms()
    {
        // On stage 1 the wall icon does not arm; on stage 16 it does, and the Finger hint hides.
        Play("tap 200 200");
        Assert.False(ClickiconControl.wallstate);
        StartAt(16, 0);
        Assert.True(Host.main.Finger.activeSelf);
        Play("tap 200 200");
        Assert.True(ClickiconControl.wallstate);
        Assert.False(Host.main.Finger.activeSelf);
        // The next release only disarms: no move is spent, 5 remain and the cursor stays at the
        // origin.
        Play("tap 540 900", "wait 0.2");
        Assert.False(ClickiconControl.wallstate);
        Assert.Equal(5, CoinManager.Instance.Shoedata);
        Assert.Equal(new Vector3(), Host.main.Cursor.transform.position);
    }

    [Fact]
    public void ReportedCoinAddsOne()
    {
        Play("coin", "wait 0.2");
        Assert.Equal(1, CoinManager.Instance.Love);
        Assert.Equal("1", Host.main.LoveText.text);
    }

    [Fact]
    public void ClearUnlocksOnlyOnTheFurthestStage()
    {
        // With no save, a clear lands on stage 1 with 2 moves, and the restart shows that unlock
        // was saved.
        Play("wait 1", "goal", "wait 0.5");
        Assert.Equal(1, MainControl.nowStage);
        Assert.Equal(2, CoinManager.Instance.Shoedata);
        Start();
        Assert.Equal(1, MainControl.nowStage);
        // Stepping back and clearing again leaves OpenS at 1.
        Play("click ClickLeft", "wait 1.5", "goal", "wait 0.5");
        Assert.Equal(1, MainControl.nowStage);
        Assert.Equal(1, CoinManager.Instance.OpenS);
        StartAt(42, 0);
        // On stage 42 a clear neither advances nor unlocks.
        Play("wait 1", "goal", "wait 0.5");
        Assert.Equal(42, MainControl.nowStage);
        Assert.Equal(42, CoinManager.Instance.OpenS);
    }

    [Fact]
    public void OutOfMovesShowsTheFailPanelAndStopsPlay()
    {
        // The only move is spent, so FailPause shows and play stops; a later tap leaves the cursor
        // where it was.
        Play("tap 540 900", "wait 3");
        Assert.True(Host.main.FailPause.activeSelf);
        Assert.False(MainControl.OnGame);
        Play("tap 300 600");
        Assert.Equal(new Vector3(5.4f, 0.05f, 9f), Host.main.Cursor.transform.position);
    }

    [Fact]
    public void RestartReloadsTheFailedOrPausedStage()
    {
        // Play resumes only after the reload, with the stage's one move back.
        Play("tap 540 900", "wait 3", "click Restartbutton");
        Assert.False(MainControl.OnGame);
        Play("wait 0.5");
        Assert.True(MainControl.OnGame);
        Assert.Equal(1, CoinManager.Instance.Shoedata);
        StartAt(2, 0);
        // Pausing on stage 2 and clicking ClickLeft, then Restartbutton, ends on stage 2 with 5
        // moves and play running.
        Play("click PauseButton", "click ClickLeft", "wait 0.5", "click Restartbutton", "wait 0.5");
        Assert.Equal(2, MainControl.nowStage);
        Assert.Equal(5, CoinManager.Instance.Shoedata);
        Assert.True(MainControl.OnGame);
    }

    [Fact]
    public void PauseMenuShowsTheArrowsTheStageAllows()
    {
        MainControl main = Host.main;
        // PauseButton toggles: the first press stops play and shows the menu, with no left arrow
        // on this stage and the right arrow shown with Rightmoney.
        Play("click PauseButton");
        Assert.False(MainControl.OnGame);
        Assert.True(main.GrayPanel.activeSelf && main.RestartButton.activeSelf && main.ExitButton.activeSelf && main.SettingButton.activeSelf);
        Assert.False(main.LeftButton.activeSelf);
        Assert.True(main.RightButton.activeSelf && main.Rightmoney.activeSelf);
        Play("click PauseButton");
        Assert.True(MainControl.OnGame);
        Assert.False(main.GrayPanel.activeSelf || main.RestartButton.activeSelf || main.RightButton.activeSelf || main.Rightmoney.activeSelf);
        StartAt(2, 0);
        // After ClickLeft from stage 2 both arrows show without Rightmoney; at stage 42 the right
        // arrow is gone.
        Play("click PauseButton", "click ClickLeft", "wait 0.5");
        Assert.True(Host.main.LeftButton.activeSelf && Host.main.RightButton.activeSelf);
        Assert.False(Host.main.Rightmoney.activeSelf);
        StartAt(42, 0);
        Play("click PauseButton");
        Assert.False(Host.main.RightButton.activeSelf);
    }

    [Fact]
    public void ArrowsStepBackAndBuyTheNextStage()
    {
        StartAt(2, 19);
        // With 19 coins the right arrow refuses: Notright plays once and neither stage nor coins
        // change.
        Play("click ClickRight", "wait 0.5");
        Assert.Equal(1, Count("Animator RightButton: Notright"));
        Assert.Equal(2, MainControl.nowStage);
        Assert.Equal(19, CoinManager.Instance.Love);
        // One more coin makes 20, which buys stage 3 and leaves 0.
        Play("coin", "click ClickRight", "wait 0.5");
        Assert.Equal(3, MainControl.nowStage);
        Assert.Equal(0, CoinManager.Instance.Love);
        // Stepping back costs nothing, and a restart opens on stage 3, the new furthest.
        Play("click ClickLeft", "wait 0.5");
        Assert.Equal(2, MainControl.nowStage);
        Start();
        Assert.Equal(3, MainControl.nowStage);
    }

    [Fact]
    public void ExitDialogClosesOrSavesAndQuits()
    {
        // Exit shows the O and X buttons; ClickXbutton hides both again.
        Play("click Exitbutton");
        Assert.True(Host.main.Obutton.activeSelf && Host.main.Xbutton.activeSelf);
        Play("click ClickXbutton", "wait 0.5");
        Assert.False(Host.main.Obutton.activeSelf || Host.main.Xbutton.activeSelf);
        // ClickObutton saves the coin and quits, as the coin count after the restart shows.
        Play("coin", "click ClickObutton");
        Assert.True(Player.quitting);
        Start();
        Assert.Equal(1, CoinManager.Instance.Love);
    }

    [Fact]
    public void BackKeyPausesThenSavesAndLeavesOnAndroidOnly()
    {
        // On Android the first escape pauses; after PauseButton, the second escape loads
        // Start_Scene, and the restart shows the coin was saved.
        Play("coin", "escape");
        Assert.False(MainControl.OnGame);
        Assert.True(Host.main.GrayPanel.activeSelf);
        Play("click PauseButton", "escape");
        Assert.Equal(1, Count("SceneManager.LoadScene Start_Scene"));
        Start();
        Assert.Equal(1, CoinManager.Instance.Love);
        // Off Android, escape leaves play running.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Play("escape");
        Assert.True(MainControl.OnGame);
    }

    [Fact]
    public void EverySixthRunOutOrClearAsksForAnAd()
    {
        // Six runs out, each followed by a restart, ask for one ad on the sixth, and adnum returns
        // to 0.
        for (int run = 0; run < 6; run++)
        {
            Assert.Equal(0, Count("interstitial"));
            Play("tap 540 900", "wait 3", "click Restartbutton", "wait 0.5");
        }
        Assert.Equal(1, Count("interstitial"));
        Assert.Equal(0, MainControl.adnum);
        Start();
        // Six clears ask for one more ad.
        for (int clear = 0; clear < 6; clear++)
        {
            Assert.Equal(1, Count("interstitial"));
            Play("wait 1", "goal", "wait 0.5");
        }
        Assert.Equal(2, Count("interstitial"));
        Start();
        // With okad set, no more ads are asked for.
        CoinManager.Instance.okad = 1;
        for (int clear = 0; clear < 6; clear++)
        {
            Play("wait 1", "goal", "wait 0.5");
        }
        Assert.Equal(2, Count("interstitial"));
    }

    [Fact]
    public void AdBoxShowsFromStage16WhileNoBoxesAreLeft()
    {
        // adwoodbox shows at stage 16 but not at 15 or 19.
        StartAt(15, 0);
        Assert.False(Host.main.adwoodbox.activeSelf);
        StartAt(16, 0);
        Assert.True(Host.main.adwoodbox.activeSelf);
        StartAt(19, 0);
        Assert.False(Host.main.adwoodbox.activeSelf);
    }

    [Fact]
    public void LastStageEndingShowsTheFinalFade()
    {
        Assert.False(Host.main.lastf.activeSelf);
        Play("lastfade");
        Assert.True(Host.main.lastf.activeSelf);
    }
}
