/*
 * Handles taps on four steering-wheel choices and a next button; the GameObject name picks the
 * branch. A tapped wheel stores its number, 1 to 4, in the static SELECTEDSTEER, which keeps its
 * value after the scene loads. It then moves the shared patch highlight to fixed world coordinates
 * and plays a short wobble: a rotate to z 90 at once, then to z -90 after 0.2 seconds.
 */
using UnityEngine;

public class Steerbtn : MonoBehaviour {
	public static int SELECTEDSTEER;
	public GameObject patch;
	int nextlevel;
	public static int unlocklevel;
	int goodsscore;
	public static int levelscore;
	int timebonus;
	public GameObject steer1;
	public GameObject steer2;
	public GameObject steer3;
	public GameObject steer4;
	
	void  Start(){	 
		// The highlight stays hidden until the first wheel is chosen.
		patch.gameObject.SetActive(false);
	}
	
	void rotateIn1(){
		// iTween.RotateTo animates toward absolute Euler angles, not a relative turn.
		iTween.RotateTo(steer1.gameObject,iTween.Hash("x",0 , "y", 0, "z", 90));
	}
	void rotateOut1(){
		iTween.RotateTo(steer1.gameObject,iTween.Hash("x", 0, "y", 0, "z", -90));
	}
	void rotateIn2(){
		iTween.RotateTo(steer2.gameObject,iTween.Hash("x",0 , "y", 0, "z", 90));
	}
	void rotateOut2(){
		iTween.RotateTo(steer2.gameObject,iTween.Hash("x", 0, "y", 0, "z", -90));
	}
	void rotateIn3(){
		iTween.RotateTo(steer3.gameObject,iTween.Hash("x",0 , "y", 0, "z", 90));
	}
	void rotateOut3(){
		iTween.RotateTo(steer3.gameObject,iTween.Hash("x", 0, "y", 0, "z", -90));
	}
	void rotateIn4(){
		iTween.RotateTo(steer4.gameObject,iTween.Hash("x",0 , "y", 0, "z", 90));
	}
	void rotateOut4(){
		iTween.RotateTo(steer4.gameObject,iTween.Hash("x", 0, "y", 0, "z", -90));
	}
	
	void OnMouseDown(){
		// These are separate ifs, but the names differ, so at most one branch matches.
		if(this.gameObject.name == "steer1")
		{
			SELECTEDSTEER = 1;
			patch.gameObject.SetActive(true);
			// These are hand-placed coordinates and must change if the wheel buttons move.
			patch.transform.position=new Vector3(3.732554f,2.219355f,-0.3408355f);
			// Invoke finds the method by its string name, so renaming rotateIn1 would silently
			// stop the call.
			Invoke("rotateIn1",0.0f);
			Invoke("rotateOut1",0.2f);
		}
		if(this.gameObject.name == "steer2")
		{
			SELECTEDSTEER = 2;
			patch.gameObject.SetActive(true);
			patch.transform.position=new Vector3(6.623794f,2.219355f,-0.3408355f);
			Invoke("rotateIn2",0.0f);
			Invoke("rotateOut2",0.2f);
		}
		if(this.gameObject.name == "steer3")
		{
			SELECTEDSTEER = 3;
			patch.gameObject.SetActive(true);
			patch.transform.position=new Vector3(3.807655f,-0.3727344f,-0.3408355f);
			Invoke("rotateIn3",0.0f);
			Invoke("rotateOut3",0.2f);
		}
		if(this.gameObject.name == "steer4")
		{
			SELECTEDSTEER = 4;
			patch.gameObject.SetActive(true);
			patch.transform.position=new Vector3(6.699459f,-0.3727344f,-0.3408355f);
			Invoke("rotateIn4",0.0f);
			Invoke("rotateOut4",0.2f);
		}
		
		if(this.gameObject.name == "factnextbtn")
		{
			Application.LoadLevel("TruckSelection");
		}
		}
}
