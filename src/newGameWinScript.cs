/*
 * Runs the level-complete screen. Start seeds any missing best-time keys in PlayerPrefs, rates the
 * finished run, adds its points to the saved score and raises the unlocked-level count. It then
 * sizes each GUITexture from its own inset, queues the star, title and button tweens, and saves
 * and shows the best time for the current level. The rating has to come before the score is added
 * and before the star tweens are picked, because both read what showRating sets. After that,
 * Update turns each press into a hit test on the button rectangles, which share, load the menu,
 * show more games or reload the level through the loading scene.
 */
using UnityEngine;

public class newGameWinScript : MonoBehaviour {
	/// <summary>
	/// These textures are not set in the Inspector; Start finds each one by its GameObject name, so
	/// every name below has to exist in the scene before Start runs.
	/// </summary>
	GUITexture levelUpText;
	GUITexture goodJobText;
	GUITexture Facebook;
	GUITexture HomeBtn;
	GUITexture moreGames;
	GUITexture acchivements;
	GUITexture leaderboards;
	GUITexture board;
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture nextLevelBtn;
	GUITexture replayBtn;
	/// <summary>
	/// The public static fields keep their values beyond this component and are set again on every
	/// Start: inviteOneTime to false, levelcomplete to true, and nextlevel and unlocklevel from the
	/// current level.
	/// </summary>
	public static bool inviteOneTime;
	public static bool levelcomplete;
	/// <summary>
	/// One above the level just finished. For example, level 4 gives 5, and Start compares that
	/// value with the saved LevelsUnlocked.
	/// </summary>
	public static int unlocklevel;
	public static int nextlevel = 0;
	/// <summary>
	/// Only one of these flags is set per run, by showRating, and it decides how many star tweens
	/// Start queues. All three start false, so nothing is drawn until showRating has run.
	/// </summary>
	bool draw2Stars, draw3Stars, draw1Stars;
	/// <summary>
	/// Points for this run (5000, 3000 or 1000), written by showRating and added to the saved total
	/// in Start.
	/// </summary>
	public static int levelscore;
	/// <summary>
	/// Assigned in the Inspector rather than looked up by name. Start scales their font size to the
	/// screen width, and storeBestTime fills in their text.
	/// </summary>
	public GUIText yourTime,bestTime;
	/// <summary>
	/// Holds the absolute run time that showRating rates; it is kept as a field but only read
	/// inside showRating.
	/// </summary>
	float _totalSecs;
	string text;
	public static bool cameFromLevelCompeter;

	// Use this for initialization
	void Start () {
		// Each missing best-minutes key is seeded with 100, so on a level's first finish any run
		// under 100 minutes counts as a new record in storeBestTime. Keys that already exist are
		// never overwritten here.
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel1Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min,100);
		} 
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel2Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel3Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel4Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel5Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel5Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel6Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel6Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel7Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel7Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel8Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel8Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel9Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel9Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel10Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel10Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel11Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel11Min,100);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel12Min)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel12Min,100);
		}// seconds
		// The seconds keys are seeded with 600 in the same way. They only matter when a run ties
		// the stored minutes, because storeBestTime compares seconds only in that case.
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel1Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,600);
		} 
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel2Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel3Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel4Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel5Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel6Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel7Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel8Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel9Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel10Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel11Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,600);
		}
		if (!PlayerPrefs.HasKey (gameEnum.bestLevel12Sec)) {
			PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,600);
		}
		// Integer division keeps the font size in step with the width: a screen 1280 wide gives
		// 1280 / 36 = 35, after the fraction is dropped.
		yourTime.fontSize = Screen.width / 36;
		bestTime.fontSize = Screen.width / 36;
		inviteOneTime = false;
		levelcomplete = true;
		// Copies the level that was just played from the car script; unlocklevel is then that
		// number plus one.
		nextlevel = JControlledCar.currentlevel;
		unlocklevel = nextlevel;
		unlocklevel ++;
		// Must run before the score line below and before the star branches, since it sets
		// levelscore and exactly one of the draw flags.
		showRating ();


		// GetInt returns 0 when the Score key is missing, so the first finish stores just
		// levelscore. Each Start adds once, so replaying a level adds its points again.
		PlayerPrefs.SetInt (GameEnums.Score, PlayerPrefs.GetInt (GameEnums.Score) + levelscore);
		// The unlocked count only ever rises. Replaying level 3 with 7 levels unlocked gives
		// unlocklevel 4, which is not above 7, so nothing changes.
		if (unlocklevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocklevel);
		}
		// GameObject.Find returns null when no object has this name, and reading guiTexture from
		// it would then stop Start at this point.
		levelUpText = GameObject.Find ("levelUpText").guiTexture;
		// buttoncalculations uses the texture's own inset size against a 1280 by 480 base, and the
		// next line reads guiControl.widthDivisor and heightDivisor right after it. Each call has
		// to stay directly before its own pixelInset line, so that every texture is sized from its
		// own result. Both width and height are divided out of Screen.width, so the proportions
		// follow screen width only.
		guiControl.buttoncalculations (levelUpText.gameObject.guiTexture.pixelInset.width, levelUpText.gameObject.guiTexture.pixelInset.height , 1280, 480);
		levelUpText.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
		
		goodJobText = GameObject.Find ("goodJobText").guiTexture;
		guiControl.buttoncalculations (goodJobText.gameObject.guiTexture.pixelInset.width, goodJobText.gameObject.guiTexture.pixelInset.height , 1280, 480);
		goodJobText.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
		
		Facebook = GameObject.Find ("Facebook").guiTexture;
		guiControl.buttoncalculations (Facebook.gameObject.guiTexture.pixelInset.width, Facebook.gameObject.guiTexture.pixelInset.height , 1280, 480);	
		Facebook.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		HomeBtn = GameObject.Find ("HomeBtn").guiTexture;
		guiControl.buttoncalculations (HomeBtn.gameObject.guiTexture.pixelInset.width, HomeBtn.gameObject.guiTexture.pixelInset.height , 1280, 480);
		HomeBtn.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
		
		moreGames = GameObject.Find ("moreGames").guiTexture;
		guiControl.buttoncalculations (moreGames.gameObject.guiTexture.pixelInset.width, moreGames.gameObject.guiTexture.pixelInset.height , 1280, 480);
		moreGames.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
		
		acchivements = GameObject.Find ("acchivements").guiTexture;
		guiControl.buttoncalculations (acchivements.gameObject.guiTexture.pixelInset.width, acchivements.gameObject.guiTexture.pixelInset.height , 1280, 480);
		acchivements.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
		
		leaderboards = GameObject.Find ("leaderboards").guiTexture;
		guiControl.buttoncalculations (leaderboards.gameObject.guiTexture.pixelInset.width, leaderboards.gameObject.guiTexture.pixelInset.height , 1280, 480);
		leaderboards.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
	
		board = GameObject.Find ("board").guiTexture;
		guiControl.buttoncalculations (board.gameObject.guiTexture.pixelInset.width, board.gameObject.guiTexture.pixelInset.height , 1280, 480);
		board.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		//star image placeholders
		star1 = GameObject.Find ("star1").guiTexture;
		guiControl.buttoncalculations (star1.gameObject.guiTexture.pixelInset.width, star1.gameObject.guiTexture.pixelInset.height , 1280, 480);
		star1.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		star2 = GameObject.Find ("star2").guiTexture;
		guiControl.buttoncalculations (star2.gameObject.guiTexture.pixelInset.width, star2.gameObject.guiTexture.pixelInset.height , 1280, 480);
		star2.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		star3 = GameObject.Find ("star3").guiTexture;
		guiControl.buttoncalculations (star3.gameObject.guiTexture.pixelInset.width, star3.gameObject.guiTexture.pixelInset.height , 1280, 480);
		star3.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		nextLevelBtn = GameObject.Find ("nextLevelBtn").guiTexture;
		guiControl.buttoncalculations (nextLevelBtn.gameObject.guiTexture.pixelInset.width, nextLevelBtn.gameObject.guiTexture.pixelInset.height , 1280, 480);
		nextLevelBtn.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		replayBtn = GameObject.Find ("replayBtn").guiTexture;
		guiControl.buttoncalculations (replayBtn.gameObject.guiTexture.pixelInset.width, replayBtn.gameObject.guiTexture.pixelInset.height , 1280, 480);
		replayBtn.pixelInset = new Rect (0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);

		//---------------- animations -------------
		Invoke ("ShakeComplete", 2); 

		// The stars appear one after another, with delays of 0.6, 0.9 and 1.2 seconds. Each one
		// fades to full alpha while its scale tweens to zero, and the branch sets how many of them
		// are animated.
		if (draw1Stars) {
			iTween.FadeTo (star1.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", .6, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", .6, "easetype", "easeOutQuint"));
		} else if (draw2Stars) {
			iTween.FadeTo (star1.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", .6, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", .6, "easetype", "easeOutQuint"));
			iTween.FadeTo (star2.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", .9, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", .9, "easetype", "easeOutQuint"));
		} else if (draw3Stars) {
			iTween.FadeTo (star1.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", .6, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star1.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", .6, "easetype", "easeOutQuint"));
			iTween.FadeTo (star2.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", .9, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star2.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", .9, "easetype", "easeOutQuint"));
			iTween.FadeTo (star3.gameObject, iTween.Hash ("alpha", 1, "time", .3, "delay", 1.2, "easetype", "easeOutQuint"));
			iTween.ScaleTo (star3.gameObject, iTween.Hash ("x", 0, "y", 0, "time", .4, "delay", 1.2, "easetype", "easeOutQuint"));
		}

		// The title starts almost at once (0.1 s delay), ahead of the stars and buttons.
		iTween.FadeTo (levelUpText.gameObject, iTween.Hash ("alpha",1,"time",.3, "delay", .1, "easetype", "easeOutQuint"));
		iTween.ScaleTo (levelUpText.gameObject, iTween.Hash ("x",0,"y",0,"time",.4, "delay", .1, "easetype", "easeOutQuint"));

		// GUITexture positions are in viewport units from 0 to 1, so these y targets put the
		// buttons near the bottom edge. The delays step up from 1.3 to 1.9 seconds so they arrive
		// one at a time after the stars. The nextLevelBtn, goodJobText and board textures are
		// sized but not moved here.
		iTween.MoveTo (Facebook.gameObject, iTween.Hash ("y", .21, "time", .4, "delay", 1.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (replayBtn.gameObject, iTween.Hash ("y", .056, "time", .4, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (HomeBtn.gameObject, iTween.Hash ("y",.05, "time", .4, "delay", 1.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (moreGames.gameObject, iTween.Hash ("y",.05, "time", .4, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (acchivements.gameObject, iTween.Hash ("y",.05, "time", .4, "delay", 1.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (leaderboards.gameObject, iTween.Hash ("y",.05, "time", .4, "delay", 1.9, "easetype", "easeOutQuint"));

		#region storing BestTime and YourTime
		// Runs after the tweens are queued but within the same Start, so the time labels are
		// filled in on the first frame, while the tweens play out later.
		storeBestTime ();
		//------------------end storing time-------------
		#endregion
	
		Invoke ("addhiFun", 1);

	}

	void addhiFun () {

	}

	/// <summary>
	/// Called by name through Invoke in Start; renaming it would silently break that call.
	/// </summary>
	void ShakeComplete()
	{ 
		BribeviaAdsManager.Instance.ShowAd( GameState.LEVEL_COMPLETE );
	}

	/// <summary>
	/// Rates the run from the absolute value of JControlledCar.timeseconds, so a negative count is
	/// rated by its size. Under 150 gives three stars and 5000 points, from 150 up to 250 gives two
	/// stars and 3000, and anything else gives one star and 1000: 150 gets two stars, while 149.9
	/// gets three.
	/// </summary>
	void showRating () {
		// Taking the absolute value means that a time of -120 rates the same as 120: under 150, so
		// three stars and 5000 points.
		_totalSecs = Mathf.Abs (JControlledCar.timeseconds);
		if (_totalSecs < 150) {
			draw3Stars = true;
			levelscore = 5000;
		} else if (_totalSecs >= 150 && _totalSecs < 250) {
			draw2Stars = true;
			levelscore = 3000;
		} else {
			print ("GREAT.....SHOW 5 STARS");
			levelscore = 1000;
			draw1Stars = true;
		}
	}

	/// <summary>
	/// GetMouseButtonDown(0) is true only on the frame the button goes down, so holding it fires
	/// one tap. Taps are ignored while the more-games view is showing, so presses on that overlay
	/// do not reach the buttons underneath.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonDown (0) && BribeviaAdsManager.Instance.IsMoreGamesShowing == false ) {
			HandleTap (Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Input.mousePosition and GetScreenRect both use screen pixels with the origin at the bottom
	/// left, so the rectangles can be tested directly. Every check is a separate if, so a point
	/// inside two overlapping rectangles runs both actions.
	/// </summary>
	void HandleTap (Vector2 position) {
		if (Facebook.GetScreenRect().Contains(position)) 
		{
			print("this is Facebook button");
			// Hands sharing to the ads manager singleton; this screen does not wait for or check
			// the result.
			BribeviaAdsManager.Instance.Share();
		}
		
		if (HomeBtn.GetScreenRect().Contains(position)) {
			print("this is HomeBtn button");
			// The next-level button below loads the same NewMenu scene, so both buttons return to
			// the menu.
			Application.LoadLevel("NewMenu");
		}
		
		if (moreGames.GetScreenRect().Contains(position)) {
			print("this is moreGames button");
			BribeviaAdsManager.Instance.ShowMoreGames();
		}
		
		if (acchivements.GetScreenRect().Contains(position)) {

		}
		
		if (leaderboards.GetScreenRect().Contains(position)) {

		}
		
		if (nextLevelBtn.GetScreenRect().Contains(position)) {
			Application.LoadLevel("NewMenu");
			print("this is nextLevelBtn button");
		}
		
		if (replayBtn.GetScreenRect().Contains(position)) {
			// The loading scene reads the target name from this static field, so it has to be set
			// before the load. Level 5, for example, gives "Level5".
			Loading.levelName = "Level"+JControlledCar.currentlevel;
			Application.LoadLevel("Loading");
			// Application.LoadLevel returns before the scene changes, so this reset still runs and
			// the reloaded level starts with started set to false.
			JControlledCar.started = false;
		}
	}
	
	/// <summary>
	/// Chooses the saved keys by JControlledCar.currentlevel (1 to 12). Every branch does the same
	/// thing with its own pair of keys. A level outside that range matches no branch, so nothing is
	/// saved and both labels keep their current text.
	/// </summary>
	void storeBestTime () {
		#region store best times level wise
		//------------------store best time ----
		if (JControlledCar.currentlevel == 1) {
			
			// A run is saved when it has the same minutes and no more seconds than the record:
			// stored 2:30, run 2:10 gives 2 == 2 and 10 <= 30, so 2:10 is written.
			if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			// Fewer minutes wins whatever the seconds are: stored 2:10, run 1:55 writes 1:55.
			// After a save in the block above, the stored minutes equal the run's minutes, so this
			// test is false and the pair is not written twice. A run of 3:05 against 2:10 passes
			// neither test and leaves the record as it is.
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
			}
			// The {0:00} format pads to two digits, so 5 minutes 7 seconds shows as 05:07. The
			// best label is read back from PlayerPrefs after the possible save, so it already
			// includes this run.
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel1Min),PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
			
		} 
		else if (JControlledCar.currentlevel == 2) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel2Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel2Min),PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
			
		} 
		else if (JControlledCar.currentlevel == 3) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel3Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel3Min),PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
			
		} 
		else if (JControlledCar.currentlevel == 4) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel4Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel4Min),PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
			
		} 
		else if (JControlledCar.currentlevel == 5) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel5Min),PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
			
		} 
		else if (JControlledCar.currentlevel == 6) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel6Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel6Min),PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
			
		} 
		else if (JControlledCar.currentlevel == 7) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel7Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel7Min),PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
			
		} 
		else if (JControlledCar.currentlevel == 8) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel8Min),PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
			
		} 
		else if (JControlledCar.currentlevel == 9) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel9Min),PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
			
		} 
		else if (JControlledCar.currentlevel == 10) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel10Min),PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
			
		} 
		else if (JControlledCar.currentlevel == 11) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel11Min),PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
			
		} 
		else if (JControlledCar.currentlevel == 12) 
		{ if(newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec) ){
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
			
			if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min)) {
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel12Min),PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
		}
		#endregion
	}
}
