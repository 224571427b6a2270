/*
 * Stores the left or right steering choice in PlayerPrefs, defaulting to "Right", and shows the
 * button for the opposite side. mee lets Onbtnclick call the toggle.
 */
using UnityEngine;


public class Steersetting : MonoBehaviour {
	public static string SteerSelection="SteerSelection";
	public GameObject rightsteer, leftsteer;
	public static Steersetting mee;
	
	
	// Use this for initialization
	void Start () {
		mee = this;
		if(!PlayerPrefs.HasKey(SteerSelection))
		{
			PlayerPrefs.SetString(SteerSelection,"Right");
		}
		
		// A stored "Right" shows leftsteer, so the visible button offers the other side.
		if(PlayerPrefs.GetString(SteerSelection) == "Right")
		{
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
		else
		{
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);			
		}
	}
	
	public void ChangeTheDamnSprite()
	{
		
		// Any stored value other than "Right" is treated as left.
		if(PlayerPrefs.GetString(SteerSelection)== "Right")
		{
			PlayerPrefs.SetString(SteerSelection,"Left");
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
		else
		{
			PlayerPrefs.SetString(SteerSelection,"Right");
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
	}
}
