/*
 * Builds the level-complete screen and records the finished run. Start first fills in default best
 * times for levels 1 to 12, then rates the run time with showRating and adds the resulting score
 * to a saved total. It also raises the saved unlocked-level count, sizes each GUITexture to the
 * screen and animates the textures in with iTween. storeBestTime then compares the run time with
 * the stored best time and fills the two text labels. Update sends each tap to HandleTap, which
 * checks the tap against each button's screen rectangle. The public static fields hold level
 * number, score and flags as shared state.
 */
using System;
using UnityEngine;

/// <summary>
/// The GUITexture fields are found by GameObject name in Start, so each of those scene objects must
/// exist under exactly that name before Start runs; otherwise the later pixelInset and iTween lines
/// have nothing to work on.
/// </summary>
public class newLevelComplete : MonoBehaviour
{
    private GUITexture levelUpText;

    private GUITexture goodJobText;

    private GUITexture Facebook;

    private GUITexture HomeBtn;

    private GUITexture moreGames;

    private GUITexture acchivements;

    private GUITexture leaderboards;

    private GUITexture board;

    private GUITexture star1;

    private GUITexture star2;

    private GUITexture star3;


    private GUITexture nextLevelBtn;

    private GUITexture replayBtn;

    /// <summary>
    /// Start sets this to false each time the screen opens; nothing shown here sets it back to
    /// true.
    /// </summary>
    public static bool inviteOneTime;

    /// <summary>
    /// Start sets this to true when the screen opens; nothing in this class sets it back to false.
    /// </summary>
    public static bool levelcomplete;

    /// <summary>
    /// One past the level just finished; Start raises the saved LevelsUnlocked value to this number
    /// only when it is larger, so replaying an early level never lowers progress.
    /// </summary>
    public static int unlocklevel;


    /// <summary>
    /// Only one of the three star flags is set by showRating, and Start checks them in the order 1,
    /// 2, 3 to choose how many star animations to start.
    /// </summary>
    private bool draw2Stars;

    private bool draw3Stars;

    private bool draw1Stars;

    /// <summary>
    /// Static, so the points from the last rated run stay readable after this object is gone; Start
    /// adds it to the saved Score total right after showRating sets it.
    /// </summary>
    public static int levelscore;

    /// <summary>
    /// Both labels are public and are expected to be assigned in the Inspector, since Start sets
    /// their fontSize before anything else touches them.
    /// </summary>
    public GUIText yourTime;

    public GUIText bestTime;

    /// <summary>
    /// Holds the absolute run time that showRating rates, so a negative timer value is rated by its
    /// size.
    /// </summary>
    private float _totalSecs;

    private string text;

    /// <summary>
    /// Starts as the level just finished, copied from JControlledCar.currentlevel in Start. The
    /// next-level button adds one to it before it builds the scene name, and because the field is
    /// static Start must reset it on every visit.
    /// </summary>
    public static int nextlevel = 0;

    /// <summary>
    /// Set to true only when the next-level button is tapped, so other scripts can read it to tell
    /// that play came from this screen.
    /// </summary>
    public static bool cameFromLevelCompeter;

    /// <summary>
    /// The order of steps matters here. The defaults must exist before storeBestTime reads them,
    /// and showRating must run before levelscore is added to Score. The star flags must also be set
    /// before the star animation branch checks them.
    /// </summary>
    private void Start()
    {
        // Clears this flag on the shared selectedBikeData instance, so nothing carries over from a
        // truck-selection visit.
        selectedBikeData.mee.cameFromTruckSel = false;
        // A missing key is seeded with 100 minutes so the first real run of any level counts as a
        // new record. Keys that already exist are left untouched, so saved records survive.
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel1Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel1Min, 100);

        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel2Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel2Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel3Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel3Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel4Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel4Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel6Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel7Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel8Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel9Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel10Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel11Min, 100);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Min))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel12Min, 100);
        }

        // Seconds default to 600 for the same reason. Together with the 100-minute default, any
        // run under 100 minutes passes the minutes check in storeBestTime.
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, 600);

        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, 600);
        }
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec))
        {
            PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, 600);
        }

        // Font size follows screen width by integer division; a 1280 pixel wide screen gives 1280
        // / 36 = 35, and a 720 pixel one gives 20.
        yourTime.fontSize = Screen.width / 36;
        bestTime.fontSize = Screen.width / 36;
        // Reset of shared flags for this visit to the screen, done before any tap can be handled.
        inviteOneTime = false;
        levelcomplete = true;
        // nextlevel is reset here and not left over from an earlier visit, so pressing next after
        // replays still moves exactly one level past the current one.
        nextlevel = JControlledCar.currentlevel;
        // For example, finishing level 4 gives nextlevel 4 and unlocklevel 5. If LevelsUnlocked is
        // saved as 3 it becomes 5, and if it is saved as 7 it stays 7.
        unlocklevel = nextlevel;
        unlocklevel++;
        showRating();
        // The total is read back and rewritten, so a stored total of 12000 plus a two-star run of
        // 3000 saves 15000. The total has no cap, and it grows again each time a level is
        // replayed.
        PlayerPrefs.SetInt(GameEnums.Score, PlayerPrefs.GetInt(GameEnums.Score) + levelscore);
        if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
        }
        // Each element is found by its exact GameObject name, so renaming an object in the scene
        // breaks this lookup.
        levelUpText = GameObject.Find("levelUpText").guiTexture;
        // buttoncalculations is handed the texture's current inset size and a 1280 by 480
        // reference. The next line then reads widthDivisor and heightDivisor from guiControl, so
        // this call must come right before each inset assignment. Each element's position and
        // size in the reference layout is lost once its inset is replaced.
        guiControl.buttoncalculations(levelUpText.gameObject.guiTexture.pixelInset.width, levelUpText.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        // Width and height are both taken from Screen.width, so each element keeps its aspect
        // ratio as the screen changes size. The origin of 0,0 puts the texture's lower-left corner
        // at its transform position.
        levelUpText.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
        goodJobText = GameObject.Find("goodJobText").guiTexture;
        guiControl.buttoncalculations(goodJobText.gameObject.guiTexture.pixelInset.width, goodJobText.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        goodJobText.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        Facebook = GameObject.Find("Facebook").guiTexture;
        guiControl.buttoncalculations(Facebook.gameObject.guiTexture.pixelInset.width, Facebook.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        Facebook.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

        HomeBtn = GameObject.Find("HomeBtn").guiTexture;
        guiControl.buttoncalculations(HomeBtn.gameObject.guiTexture.pixelInset.width, HomeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        HomeBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

        moreGames = GameObject.Find("moreGames").guiTexture;
        guiControl.buttoncalculations(moreGames.gameObject.guiTexture.pixelInset.width, moreGames.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        moreGames.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

        acchivements = GameObject.Find("acchivements").guiTexture;
        guiControl.buttoncalculations(acchivements.gameObject.guiTexture.pixelInset.width, acchivements.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        acchivements.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

        leaderboards = GameObject.Find("leaderboards").guiTexture;
        guiControl.buttoncalculations(leaderboards.gameObject.guiTexture.pixelInset.width, leaderboards.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        leaderboards.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

        // The board and the two text textures get sized here like the buttons, but they are not
        // part of the tap handling below.
        board = GameObject.Find("board").guiTexture;
        guiControl.buttoncalculations(board.gameObject.guiTexture.pixelInset.width, board.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        board.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        // The three stars are always sized, but later only the stars earned by the run get fade
        // and scale tweens.
        star1 = GameObject.Find("star1").guiTexture;
        guiControl.buttoncalculations(star1.gameObject.guiTexture.pixelInset.width, star1.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        star1.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        star2 = GameObject.Find("star2").guiTexture;
        guiControl.buttoncalculations(star2.gameObject.guiTexture.pixelInset.width, star2.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        star2.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        star3 = GameObject.Find("star3").guiTexture;
        guiControl.buttoncalculations(star3.gameObject.guiTexture.pixelInset.width, star3.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        star3.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        nextLevelBtn = GameObject.Find("nextLevelBtn").guiTexture;
        guiControl.buttoncalculations(nextLevelBtn.gameObject.guiTexture.pixelInset.width, nextLevelBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        nextLevelBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);


        replayBtn = GameObject.Find("replayBtn").guiTexture;
        guiControl.buttoncalculations(replayBtn.gameObject.guiTexture.pixelInset.width, replayBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        replayBtn.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);





        // Invoke looks up the method by its string name, so renaming ShakeComplete would stop the
        // ad call without any compile error.
        Invoke("ShakeComplete", 0);
        // The delays stagger the stars 0.3 seconds apart, at 0.6, 0.9 and 1.2 seconds, so they
        // appear one after another after the level-up text at 0.1 seconds.
        if (draw1Stars)
        {
            // Fade and scale share the same delay, so each star fades and scales at the same
            // moment.
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));

        }
        else if (draw2Stars)
        {
            // The two-star branch repeats the first star's tweens and then adds the second star's
            // at 0.9 seconds.
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));
            iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.9, "easetype", "easeOutQuint"));

        }
        else if (draw3Stars)
        {
            // The three-star branch adds star3 at 1.2 seconds, which ends just before the buttons
            // begin to slide in.
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));
            iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.9, "easetype", "easeOutQuint"));
            iTween.FadeTo(star3.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 1.2, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 1.2, "easetype", "easeOutQuint"));
        }
        // The level-up text is animated in every case, whatever the rating.
        iTween.FadeTo(levelUpText.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.ScaleTo(levelUpText.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.1, "easetype", "easeOutQuint"));
        // The buttons slide to their final heights in 0.1 second steps from 1.3 to 1.9 seconds.
        // Because the tweens are started on the objects, taps are matched against wherever each
        // button is at that moment.
        iTween.MoveTo(Facebook.gameObject, iTween.Hash("y", 0.25, "time", 0.4, "delay", 1.3, "easetype", "easeOutQuint"));
        iTween.MoveTo(nextLevelBtn.gameObject, iTween.Hash("y", 0.09, "time", 0.4, "delay", 1.4, "easetype", "easeOutQuint"));
        iTween.MoveTo(replayBtn.gameObject, iTween.Hash("y", 0.185, "time", 0.4, "delay", 1.5, "easetype", "easeOutQuint"));
        iTween.MoveTo(HomeBtn.gameObject, iTween.Hash("y", 0.05, "time", 0.4, "delay", 1.6, "easetype", "easeOutQuint"));
        iTween.MoveTo(moreGames.gameObject, iTween.Hash("y", 0.05, "time", 0.4, "delay", 1.7, "easetype", "easeOutQuint"));
        iTween.MoveTo(acchivements.gameObject, iTween.Hash("y", 0.05, "time", 0.4, "delay", 1.8, "easetype", "easeOutQuint"));
        iTween.MoveTo(leaderboards.gameObject, iTween.Hash("y", 0.05, "time", 0.4, "delay", 1.9, "easetype", "easeOutQuint"));




        // Runs after the PlayerPrefs defaults above, so the stored best time it compares against
        // always exists for levels 1 to 12.
        storeBestTime();
        // Calls addhiFun by name after one second; that method has an empty body, so the call has
        // no effect.
        Invoke("addhiFun", 1f);

        // The rate popup opens only after levels 3, 6 and 9; each check is separate and at most
        // one can match.
        if (JControlledCar.currentlevel == 3)
        {
            BribeviaAdsManager.Instance.ShowRatePopup();
        }
        if (JControlledCar.currentlevel == 6)
        {
            BribeviaAdsManager.Instance.ShowRatePopup();
        }
        if (JControlledCar.currentlevel == 9)
        {
            BribeviaAdsManager.Instance.ShowRatePopup();
        }
    }

    private void addhiFun()
    {

    }

    /// <summary>
    /// Called through Invoke from Start, and it asks the shared ad manager to show the ad tied to
    /// the LEVEL_COMPLETE state.
    /// </summary>
    private void ShakeComplete()
    {
        BribeviaAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
    }

    /// <summary>
    /// Under 150 seconds gets three stars and 5000 points, 150 up to 250 gets two stars and 3000,
    /// and any time from 250 up gets one star and 1000. For example, 149.9 gets three stars and
    /// 150.0 gets two.
    /// </summary>
    private void showRating()
    {
        // The run time comes from the static JControlledCar.timeseconds, read once here.
        _totalSecs = Math.Abs(JControlledCar.timeseconds);

        // The lower bound in the middle branch repeats what the first branch has already ruled
        // out, so each time falls into exactly one branch. 200 seconds gives two stars and 3000
        // points.
        if (_totalSecs < 150)
        {
            draw3Stars = true;
            levelscore = 5000;
        }
        else if (_totalSecs >= 150 && _totalSecs < 250)
        {
            draw2Stars = true;
            levelscore = 3000;
        }
        else
        {
            print("GREAT.....SHOW 5 STARS");
            levelscore = 1000;
            draw1Stars = true;
        }
    }

    /// <summary>
    /// Only the press of the primary button or a touch is handled, on the frame it goes down, so
    /// holding it does not fire again.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Taps are ignored while the more-games overlay is open, so a tap on that overlay does
            // not also trigger a button under it.
            if (!BribeviaAdsManager.Instance.IsMoreGamesShowing)
                HandleTap(Input.mousePosition);
        }
    }

    /// <summary>
    /// mousePosition is a Vector3 that converts to Vector2 here, dropping z. It is in screen pixels
    /// with a bottom-left origin, which is the same space GetScreenRect returns.
    /// </summary>
    private void HandleTap(Vector2 position)
    {
        // The checks are separate if statements and not an else chain, so a point inside two
        // overlapping rectangles runs both actions.
        if (Facebook.GetScreenRect().Contains(position))
        {
            print("this is Facebook button");
            BribeviaAdsManager.Instance.Share();
        }
        if (HomeBtn.GetScreenRect().Contains(position))
        {
            print("this is HomeBtn button");
            // Loads the menu scene by its name, so the scene must be in the build under exactly
            // "NewMenu".
            Application.LoadLevel("NewMenu");
        }
        if (moreGames.GetScreenRect().Contains(position))
        {
            print("this is moreGames button");
            BribeviaAdsManager.Instance.ShowMoreGames();
        }
        // These two branches test the achievements and leaderboards rectangles but have empty
        // bodies, so taps there do nothing.
        if (acchivements.GetScreenRect().Contains(position))
        {

        }
        if (leaderboards.GetScreenRect().Contains(position))
        {

        }
        // The flow for the next level is: set the shared flags, choose a truck for the new level
        // number, then send the Loading scene the name of the level to open.
        if (nextLevelBtn.GetScreenRect().Contains(position))
        {
            cameFromLevelCompeter = true;
            // Because of the reset in Start, this turns the level just finished into the following
            // one. Finishing level 3 and tapping next gives 4, which picks "truck3" and loads
            // "Level4".
            nextlevel++;
            // The car script's static started flag is cleared before the scene change, so the next
            // level begins with it false.
            JControlledCar.started = false;


            // Levels 1 to 3 use truck1, 4 and 5 use truck3, 6 and 7 use truck4, and 8 to 10 use
            // truck5. For any other value the earlier selectedbike is left as it was.
            if (nextlevel == 1)
            {
                selectedBikeData.selectedbike = "truck1";
            }
            if (nextlevel == 2)
            {
                selectedBikeData.selectedbike = "truck1";
            }
            if (nextlevel == 3)
            {
                selectedBikeData.selectedbike = "truck1";
            }
            if (nextlevel == 4)
            {
                selectedBikeData.selectedbike = "truck3";
            }
            if (nextlevel == 5)
            {
                selectedBikeData.selectedbike = "truck3";
            }
            if (nextlevel == 6)
            {
                selectedBikeData.selectedbike = "truck4";
            }
            if (nextlevel == 7)
            {
                selectedBikeData.selectedbike = "truck4";
            }
            if (nextlevel == 8)
            {
                selectedBikeData.selectedbike = "truck5";
            }
            if (nextlevel == 9)
            {
                selectedBikeData.selectedbike = "truck5";
            }
            if (nextlevel == 10)
            {
                selectedBikeData.selectedbike = "truck5";
            }


            // The scene name is built by joining "Level" and the number, so scenes must follow
            // that naming; level 11 becomes "Level11".
            Loading.levelName = "Level" + nextlevel;
            Application.LoadLevel("Loading");
            print("this is nextLevelBtn button");
        }
        // Replay reloads the current level through the same Loading scene; nextlevel and the
        // selected truck are not changed.
        if (replayBtn.GetScreenRect().Contains(position))
        {
            // Uses JControlledCar.currentlevel directly and not nextlevel, so an earlier
            // next-level tap in this same frame does not change which level replays.
            Loading.levelName = "Level" + JControlledCar.currentlevel;
            Application.LoadLevel("Loading");
            JControlledCar.started = false;

        }

    }



    #region Best Time

    /// <summary>
    /// Compares the minutes and seconds on the run clock from newsmoothfollow with the stored best
    /// for the current level. It saves the run when it is not slower, then shows both times. A
    /// level outside 1 to 12 matches no branch, so nothing is saved and both labels keep their
    /// earlier text.
    /// </summary>
    private void storeBestTime()
    {
        // All twelve branches are the same apart from the PlayerPrefs keys, so a change to the
        // record rule must be copied into each one.
        if (JControlledCar.currentlevel == 1)
        {
            // The first check covers equal minutes and no more seconds. With a stored 2:30, a run
            // of 2:10 or 2:30 is saved, and a run of 2:45 is not.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            // The second check covers fewer minutes, whatever the seconds. With a stored 2:30, a
            // run of 1:55 is saved as 1:55. It reads the key again after the first check may have
            // written it, but when the minutes were equal this test is false, so the best time is
            // never written twice.
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);

            }

            // The {0:00} format pads to at least two digits, so 2 minutes 5 seconds shows as
            // 02:05. The default of 100 minutes would show as 100 and is not cut off.
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            // The best time is read after any write above, so a run that sets a record shows the
            // same value in both labels.
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel1Min), PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
        }

        else if (JControlledCar.currentlevel == 2)
        {
            // Level 2 uses the same two checks as level 1 with its own keys; the checks are the
            // same for every level down to 12.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel2Min), PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
        }
        else if (JControlledCar.currentlevel == 3)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel3Min), PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
        }
        else if (JControlledCar.currentlevel == 4)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel4Min), PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
        }
        else if (JControlledCar.currentlevel == 5)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel5Min), PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
        }
        else if (JControlledCar.currentlevel == 6)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel6Min), PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
        }
        else if (JControlledCar.currentlevel == 7)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel7Min), PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
        }
        else if (JControlledCar.currentlevel == 8)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel8Min), PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
        }
        else if (JControlledCar.currentlevel == 9)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel9Min), PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
        }
        else if (JControlledCar.currentlevel == 10)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel10Min), PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
        }
        else if (JControlledCar.currentlevel == 11)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);

            }

            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel11Min), PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
        }
        else if (JControlledCar.currentlevel == 12)
        {
            // Level 12 is the last branch; adding a level 13 would need its own branch here, its
            // own PlayerPrefs defaults in Start, and the matching gameEnum keys.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec))
            {

                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);

            }

            // Every branch writes both labels, so when storeBestTime runs for a level from 1 to 12
            // the labels always reflect the current run.
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel12Min), PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
        }
    }

    #endregion
}
