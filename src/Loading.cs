using UnityEngine;

public class Loading : MonoBehaviour {
	// The scene to load, set by whoever loads this Loading scene.
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
