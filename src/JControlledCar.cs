using UnityEngine;

/// <summary>
/// The driving scene's car. Its driving is not part of this code; here only the state that the
/// menu and level screens read and write.
/// </summary>
public class JControlledCar : MonoBehaviour {
	public static int currentlevel;
	public static bool level_fail;
	public static float timeseconds;
	public static bool started;
}
