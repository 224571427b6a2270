/*
 * Sets up the main menu screen. Start sizes the background, title, truck and continue textures
 * from the screen width and staggers their entry animations. It then writes default saved-progress
 * values for any PlayerPrefs key not yet present, clears two static flags and requests a menu ad.
 * Update passes each left-click or touch to HandleTap, which loads the next scene when the press
 * lands on the continue texture. The texture fields are filled only in Start, so HandleTap depends
 * on Start having run first.
 */
using UnityEngine;

public class newMenuScript : MonoBehaviour {

    /// <summary>
    /// The four textures are found by GameObject name in Start; if a name is missing, Find returns
    /// null and the following .guiTexture access throws.
    /// </summary>
    private GUITexture background;
    private GUITexture title;
    private GUITexture truck;
    private GUITexture continu;
	// Use this for initialization
	void Start () {
        background = GameObject.Find("background").guiTexture;
        // Both inset sides use Screen.width, so the background is square: on an 800x480 screen it
        // becomes 800x800.
        background.pixelInset = new Rect(0, 0, Screen.width, Screen.width);

        title = GameObject.Find("title").guiTexture;
        // The divisors are read right after each call, and both width and height divide
        // Screen.width, so height follows screen width rather than screen height.
        guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);//square maximizes the ratio without going over 480
        title.pixelInset = new Rect(0, 0, (Screen.width / guiControl.widthDivisor), (Screen.width / guiControl.heightDivisor));

        truck = GameObject.Find("truck").guiTexture;
        guiControl.buttoncalculations(truck.gameObject.guiTexture.pixelInset.width, truck.gameObject.guiTexture.pixelInset.height, 1280, 480);//square maximizes the ratio without going over 480
        truck.pixelInset = new Rect(0, 0, (Screen.width / guiControl.widthDivisor), (Screen.width / guiControl.heightDivisor));

        continu = GameObject.Find("continu").guiTexture;
        guiControl.buttoncalculations(continu.gameObject.guiTexture.pixelInset.width, continu.gameObject.guiTexture.pixelInset.height, 1280, 480);//square maximizes the ratio without going over 480
        continu.pixelInset = new Rect(0, 0, (Screen.width / guiControl.widthDivisor), (Screen.width / guiControl.heightDivisor));
        // The delays stagger the tweens: the truck shrinks to zero from 0 to 0.5 s, the title
        // fades in from 0.6 to 1.0 s, and the continue button moves to x 0.796 from 1.2 to 1.7 s.
        iTween.ScaleTo(truck.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5, "delay", 0, "easetype", "easeInCubic"));
        iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", .4, "delay", .6, "easetype", "easeInQuad"));
        iTween.MoveTo(continu.gameObject, iTween.Hash("x", .796, "y", 0, "time", .5, "delay", 1.2, "easetype", "easeOutQuint"));


        // Each key is written only when absent, so saved progress is kept; a first run starts with
        // trucks 2 to 5 locked, one unlocked level and a score of 0.
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
        // These static flags are cleared each time the menu scene starts.
        JControlledCar.started = false;
        newLevelComplete.cameFromLevelCompeter = false;

        BribeviaAdsManager.Instance.ShowAd(GameState.MENU);

    }
	
	// Update is called once per frame
	void Update () {
        // Presses are ignored while the ads manager reports its more-games view as showing, so a
        // press on that view does not also hit the continue button.
        if (Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.IsMoreGamesShowing)
        {
            HandleTap(Input.mousePosition);

        }
	}

    void HandleTap(Vector2 position)
    {
        // Input.mousePosition and GetScreenRect both use screen pixels with a bottom-left origin,
        // so the hit test needs no conversion.
        if(continu.GetScreenRect().Contains(position))
                {
                    print("this is continue button");
                    // Loading.levelName is assigned before LoadLevel, so it is already set when
                    // the SteerSelection scene starts.
                    Loading.levelName = "TruckSelection";
                    Application.LoadLevel("SteerSelection");
                }
            
           
          
        }


}
