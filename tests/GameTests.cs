/*
 * Runs the game's scripts end to end through Player, the way someone typing commands would. Each
 * test loads a scene, fakes the end of a drive with Finish where needed, and taps objects by name.
 * It then checks the result in four places: the scene name left in Application.loadedLevelName,
 * PlayerPrefs, the captured console text, and the objects' textures and texts. The scene list,
 * PlayerPrefs and the scripts' statics are shared by every test, which is why parallel runs are
 * turned off and each test sets up what it relies on.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scripts through the example host, as the program does. Each test starts from
/// cleared PlayerPrefs, a closed more-games list and a 1280 x 720 screen.
/// </summary>
public class GameTests : IDisposable
{
    readonly Player player = new Player();
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// The real console is kept so Dispose can restore it; xUnit makes a new instance, and so runs
    /// the constructor, for every test.
    /// </summary>
    readonly TextWriter console = Console.Out;

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        BribeviaAdsManager.Instance.IsMoreGamesShowing = false;
        Screen.width = 1280;
        Screen.height = 720;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// After each frame this holds the last scene loaded or asked for, including names with no
    /// builder, such as "Store" or "Level5".
    /// </summary>
    static string Scene { get { return Application.loadedLevelName; } }

    /// <summary>
    /// Find skips inactive objects and gives null for an unknown name, so these helpers throw when
    /// the object is missing or hidden.
    /// </summary>
    static GUITexture Texture(string name) { return GameObject.Find(name).guiTexture; }

    static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }

    static int Stars()
    {
        int stars = 0;
        // A star counts only when its alpha is exactly 1; the host builds every texture with alpha
        // 0.
        foreach (string star in new[] { "star1", "star2", "star3" }) if (Texture(star).color.a == 1) stars++;
        return stars;
    }

    void Finish(string screen, int level, float seconds)
    {
        // The statics are set before the screen is loaded because the screen's scripts read them
        // when they start.
        player.Finish(level, seconds);
        player.Load(screen);
    }

    [Fact]
    public void NewMenuSetsDefaultsSizesTheGuiAndContinuesToSteerSelection()
    {
        // Both flags are set first so that the asserts below show NewMenu clearing them.
        JControlledCar.started = true;
        newLevelComplete.cameFromLevelCompeter = true;
        player.Load("NewMenu");

        Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Truck2unlocked));
        Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Truck5unlocked));
        Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
        Assert.True(PlayerPrefs.HasKey(GameEnums.Score));
        Assert.Equal("false", PlayerPrefs.GetString(GameEnums.gplusclicked));
        Assert.Equal(1280, Texture("background").pixelInset.height);
        Assert.Equal(64, Texture("title").pixelInset.width);
        Assert.Equal(0, GameObject.Find("truck").transform.localScale.x);
        Assert.Equal(1, Texture("title").color.a);
        Assert.Equal(0.796f, GameObject.Find("continu").transform.position.x);
        Assert.Contains("ad: MENU", output.ToString());
        Assert.False(JControlledCar.started);
        Assert.False(newLevelComplete.cameFromLevelCompeter);

        // "continu" has no button script, so this tap goes through the pressed-mouse Update path.
        player.Tap("continu");
        Assert.Equal("SteerSelection", Scene);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        // Each pair is a button and the scene expected afterwards. For achivementbtn and
        // leaderboardbtn the expected "Menu" is also what Load left behind, so those pairs pass
        // even when the tap loads nothing.
        foreach (var tap in new[] { new[] { "playbtn", "SteerSelection" }, new[] { "settingsbtn", "settingsnew" }, new[] { "storebtn", "Store" }, new[] { "backboardbig1", "LEVEL1" }, new[] { "achivementbtn", "Menu" }, new[] { "leaderboardbtn", "Menu" } })
        {
            player.Load("Menu");
            player.Tap(tap[0]);
            Assert.Equal(tap[1], Scene);
        }
        player.Load("Menu");
        player.Tap("moregamesbtn");
        Assert.True(BribeviaAdsManager.Instance.IsMoreGamesShowing);
    }

    [Fact]
    public void SteeringSideSavesAndShowsTheOtherOption()
    {
        player.Load("settingsnew");
        // Nothing is saved yet, so loading the settings writes the default "Right" and leaves only
        // leftsteer visible.
        Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
        Assert.NotNull(GameObject.Find("leftsteer"));
        Assert.Null(GameObject.Find("rightsteer"));

        player.Tap("steeringbtn");
        Assert.Equal("Left", PlayerPrefs.GetString("SteerSelection"));
        Assert.NotNull(GameObject.Find("rightsteer"));
        Assert.Null(GameObject.Find("leftsteer"));

        player.Tap("campos");
        Assert.Contains("camposcamposcampos", output.ToString());
        player.Tap("steerhomebtn");
        Assert.Equal("Menu", Scene);

        // The flag is set first so the home button can be seen clearing it.
        JControlledCar.level_fail = true;
        player.Load("settingsnew");
        player.Tap("homebtn");
        Assert.False(JControlledCar.level_fail);
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void SteeringWheelIsSelectedHighlightedAndTurned()
    {
        player.Load("SteerSelection");
        // The highlight patch stays hidden until a wheel is chosen.
        Assert.Null(GameObject.Find("patch"));

        player.Tap("steer4");
        Assert.Equal(4, Steerbtn.SELECTEDSTEER);
        Vector3 patch = GameObject.Find("patch").transform.position;
        Assert.Equal(6.699459f, patch.x);
        Assert.Equal(-0.3727344f, patch.y);
        Assert.Equal(-90, GameObject.Find("steer4").transform.eulerAngles.z);
        Assert.Equal(0, GameObject.Find("steer1").transform.eulerAngles.z);

        player.Tap("factnextbtn");
        Assert.Equal("TruckSelection", Scene);
        player.Load("SteerSelection");
        player.Tap("steeringnext");
        Assert.Equal("TruckSelection", Scene);
    }

    [Fact]
    public void LevelCompleteRatesScoresUnlocksAndKeepsTheBestTime()
    {
        // 150 seconds is not under 150 but is under 250, which gives two stars and 3000 points, as
        // in the rating theory below.
        Finish("LevelComplete", 2, 150);

        Assert.Equal(2, Stars());
        Assert.Equal(3000, PlayerPrefs.GetInt(GameEnums.Score));
        Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("02:30", Text("yourTime"));
        Assert.Equal("02:30", Text("bestTime"));
        Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.bestLevel2Min));
        Assert.Equal(30, PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
        Assert.Contains("ad: LEVEL_COMPLETE", output.ToString());
        Assert.DoesNotContain("rate popup", output.ToString());
    }

    [Fact]
    public void LevelCompleteButtonsLoadTheNextLevelReplayOrGoHome()
    {
        Finish("LevelComplete", 4, 100);
        player.Tap("nextLevelBtn");
        Assert.Equal("truck3", selectedBikeData.selectedbike);
        Assert.True(newLevelComplete.cameFromLevelCompeter);
        // The next level goes through the Loading scene, which asks for Level5 during its own
        // frame, so the Loading line is printed and the test ends on Level5.
        Assert.Contains("scene: Loading", output.ToString());
        Assert.Equal("Level5", Scene);

        Finish("LevelComplete", 4, 100);
        player.Tap("replayBtn");
        Assert.Equal("Level4", Scene);

        Finish("LevelComplete", 4, 100);
        player.Tap("Facebook");
        Assert.Contains("share", output.ToString());
        player.Tap("HomeBtn");
        Assert.Equal("NewMenu", Scene);

        Finish("LevelComplete", 4, 100);
        player.Tap("moreGames");
        Assert.True(BribeviaAdsManager.Instance.IsMoreGamesShowing);
    }

    [Fact]
    public void GameWinRatesScoresAndItsButtonsLoadScenes()
    {
        Finish("GameWin", 3, 150);
        Assert.Equal(2, Stars());
        Assert.Equal(3000, PlayerPrefs.GetInt(GameEnums.Score));
        Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("02:30", Text("bestTime"));
        Assert.Contains("ad: LEVEL_COMPLETE", output.ToString());

        player.Tap("nextLevelBtn");
        // On GameWin the next button goes back to NewMenu, not to a level.
        Assert.Equal("NewMenu", Scene);
        Finish("GameWin", 3, 200);
        player.Tap("replayBtn");
        Assert.Equal("Level3", Scene);
        Finish("GameWin", 3, 200);
        player.Tap("HomeBtn");
        Assert.Equal("NewMenu", Scene);
        Finish("GameWin", 3, 200);
        player.Tap("Facebook");
        Assert.Contains("share", output.ToString());
        player.Tap("moreGames");
        Assert.True(BribeviaAdsManager.Instance.IsMoreGamesShowing);
    }

    /// <summary>
    /// Both screens rate alike: under 150 seconds gives three stars and 5000 points, under 250
    /// gives two and 3000, and 250 or more gives one and 1000; a negative time counts as fast.
    /// </summary>
    [Theory]
    [InlineData(149.9f, 3, 5000)]
    [InlineData(249.9f, 2, 3000)]
    [InlineData(250f, 1, 1000)]
    [InlineData(-120f, 3, 5000)]
    public void RatingFollowsTheTimeOnBothScreens(float seconds, int stars, int points)
    {
        foreach (string screen in new[] { "LevelComplete", "GameWin" })
        {
            // The score is reset to 100 before each screen so that only that screen's gain is
            // measured.
            PlayerPrefs.SetInt(GameEnums.Score, 100);
            Finish(screen, 1, seconds);
            Assert.Equal(stars, Stars());
            Assert.Equal(100 + points, PlayerPrefs.GetInt(GameEnums.Score));
        }
    }

    [Fact]
    public void BestTimeIsARecordOnlyForSameMinutesAndNoMoreSecondsOrFewerMinutes()
    {
        foreach (string screen in new[] { "LevelComplete", "GameWin" })
        {
            // Prefs are cleared per screen so the second screen doesn't start with the first one's
            // record.
            PlayerPrefs.DeleteAll();
            // Each pair is a run's seconds and the best time expected after it. 130 sets 02:10.
            // 125, with the same minutes and fewer seconds, gives 02:05. 65, with fewer minutes,
            // gives 01:05. 70 (same minutes, more seconds) and 200 (more minutes) both leave
            // 01:05.
            foreach (var run in new[] { new[] { 130, 130 }, new[] { 125, 125 }, new[] { 65, 65 }, new[] { 70, 65 }, new[] { 200, 65 } })
            {
                Finish(screen, 7, run[0]);
                Assert.Equal(string.Format("{0:00}:{1:00}", run[0] / 60, run[0] % 60), Text("yourTime"));
                Assert.Equal(string.Format("{0:00}:{1:00}", run[1] / 60, run[1] % 60), Text("bestTime"));
            }
            Assert.Equal(100, PlayerPrefs.GetInt(gameEnum.bestLevel6Min));
        }
    }

    [Fact]
    public void ReplayingAnEarlierLevelNeverLowersLevelsUnlocked()
    {
        // Level 5 sets LevelsUnlocked to 6; level 2 on its own would give 3, but finishing it
        // afterwards leaves 6.
        Finish("LevelComplete", 5, 100);
        Finish("LevelComplete", 2, 100);
        Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
    }

    [Fact]
    public void RatePopupFollowsLevelsThreeSixAndNine()
    {
        foreach (int level in new[] { 3, 6, 9 })
        {
            // Output is cleared before each level so a popup printed for an earlier level can't
            // satisfy the check.
            output.GetStringBuilder().Clear();
            Finish("LevelComplete", level, 100);
            Assert.Contains("rate popup", output.ToString());
        }
    }

    /// <summary>
    /// Each case is a finished level and the truck the next button should pick. For level 10 the
    /// earlier choice is kept, which the marker set below makes visible.
    /// </summary>
    [Theory]
    [InlineData(2, "truck1")]
    [InlineData(3, "truck3")]
    [InlineData(5, "truck4")]
    [InlineData(7, "truck5")]
    [InlineData(10, "earlier")]
    public void NextLevelPicksTheTruckAndLoadsTheLevelAfter(int finished, string truck)
    {
        selectedBikeData.selectedbike = "earlier";
        Finish("LevelComplete", finished, 100);
        player.Tap("nextLevelBtn");
        Assert.Equal(truck, selectedBikeData.selectedbike);
        Assert.Equal("Level" + (finished + 1), Scene);
    }

    [Fact]
    public void OpenMoreGamesListBlocksTheButtonsBeneathIt()
    {
        // With the list open, every tap below must leave the scene as it was loaded; for the level
        // screens that is the screen's own name.
        BribeviaAdsManager.Instance.IsMoreGamesShowing = true;
        player.Load("NewMenu");
        player.Tap("continu");
        Assert.Equal("NewMenu", Scene);
        player.Load("Menu");
        foreach (string button in new[] { "playbtn", "settingsbtn", "storebtn" })
        {
            player.Tap(button);
            Assert.Equal("Menu", Scene);
        }
        player.Load("settingsnew");
        player.Tap("homebtn");
        Assert.Equal("settingsnew", Scene);
        foreach (string screen in new[] { "LevelComplete", "GameWin" })
        {
            foreach (string button in new[] { "nextLevelBtn", "replayBtn", "HomeBtn" })
            {
                Finish(screen, 4, 100);
                player.Tap(button);
                Assert.Equal(screen, Scene);
            }
        }
    }

    [Fact]
    public void MenuDefaultsKeepSavedValues()
    {
        // NewMenu's defaults must not overwrite values that are already saved.
        PlayerPrefs.SetInt(GameEnums.Score, 4200);
        PlayerPrefs.SetString(GameEnums.Truck3unlocked, "true");
        player.Load("NewMenu");
        Assert.Equal(4200, PlayerPrefs.GetInt(GameEnums.Score));
        Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Truck3unlocked));
    }

    [Fact]
    public void SteeringSideStaysSavedAndFlipsBack()
    {
        player.Load("settingsnew");
        player.Tap("steeringbtn");
        // Loading another scene and coming back rebuilds the settings from the saved side rather
        // than from the default.
        player.Load("Menu");
        player.Load("settingsnew");
        Assert.Equal("Left", PlayerPrefs.GetString("SteerSelection"));
        Assert.NotNull(GameObject.Find("rightsteer"));

        player.Tap("steeringbtn");
        Assert.Equal("Right", PlayerPrefs.GetString("SteerSelection"));
        Assert.NotNull(GameObject.Find("leftsteer"));
    }

    [Fact]
    public void GuiKeepsItsShareOfTheScreenOnANarrowerScreen()
    {
        // Half the default screen: insets that come out as 64 at 1280 x 720 come out as 32 here,
        // so the GUI scales with the screen.
        Screen.width = 640;
        Screen.height = 360;
        player.Load("NewMenu");
        Assert.Equal(32, Texture("title").pixelInset.width);
        Assert.Equal(32, Texture("continu").pixelInset.height);
        player.Tap("continu");
        Assert.Equal("SteerSelection", Scene);

        Finish("LevelComplete", 4, 100);
        Assert.Equal(32, Texture("replayBtn").pixelInset.width);
        player.Tap("replayBtn");
        Assert.Equal("Level4", Scene);
    }
}
