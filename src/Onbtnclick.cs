/*
 * Runs an action chosen by the clicked object's own GameObject name: it loads a scene, flips the
 * steering side through the static Steersetting.mee, or opens the ads manager's more-games view.
 * The one script sits on many buttons, and the switch picks the behaviour for each one. The play,
 * settings, store and home buttons ignore clicks while more-games is showing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour 
{
	int nextlevel;
	private static Dictionary<string, int> aw;
	// Use this for initialization
	void  Start ()
	{
		nextlevel = JControlledCar.currentlevel;
	}
	
	void OnMouseDown()
	{		
		// name is this GameObject's name, and a name that matches no case does nothing.
		switch (name)
		{
            case "achivementbtn":
                break;

            case "leaderboardbtn":
                break;

            case "moregamesbtn":
                BribeviaAdsManager.Instance.ShowMoreGames();
                break;
				
				case "steeringnext":
                Application.LoadLevel("TruckSelection");
                break;
				
				case "steerhomebtn":
                Application.LoadLevel("Menu");
                break;
				
				case "steeringbtn":
                // This needs a Steersetting in the loaded scene whose Start has already run to set
                // mee.
                Steersetting.mee.ChangeTheDamnSprite();
                break;
			
			        case "campos":
                Debug.Log("camposcamposcampos");
                break;

		case "playbtn":
			if (!BribeviaAdsManager.Instance.IsMoreGamesShowing)
			{
				Debug.Log("playbtn");
				Application.LoadLevel("SteerSelection");
			}
			break;
		case "settingsbtn":
			if (!BribeviaAdsManager.Instance.IsMoreGamesShowing)						
		   {				
				Debug.Log ("settingsbtn");				
			   Application.LoadLevel ("settingsnew");			  	
		   } 
   			break;
		
		case "storebtn":
			if (!BribeviaAdsManager.Instance.IsMoreGamesShowing)						
		   {				
				Debug.Log ("store");	
			    Application.LoadLevel("Store");	
			  	
		   } 
   			break;
		
		case "homebtn":
			if (!BribeviaAdsManager.Instance.IsMoreGamesShowing)
			{
                // Resets the shared static level_fail flag before leaving for the menu.
                JControlledCar.level_fail = false;
				
				Debug.Log("you clicked on homebtn");
				Application.LoadLevel("menu");
			}
			break;

		case "backboardbig1":						
				Debug.Log("you clicked on homebtn");
				Application.LoadLevel("LEVEL1");
			break;
				
			
		}
	}
}
