using UnityEngine;

/// <summary>
/// The driving scene's camera, which also shows the level's running time. Its following is not
/// part of this code; here only the time that the level screens read.
/// </summary>
public class newsmoothfollow : MonoBehaviour {
	public static int displayMinutes;
	public static int displaySeconds;
}
