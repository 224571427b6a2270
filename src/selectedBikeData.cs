using UnityEngine;

public class selectedBikeData : MonoBehaviour {
	// The truck to drive, by name.
	public static string selectedbike;
	public static selectedBikeData mee;
	public bool cameFromTruckSel;

	void Awake () {
		mee = this;
	}
}
