public class guiControl {
	public static float widthDivisor;
	public static float heightDivisor;

	/// <summary>
	/// Sets the divisors that the callers apply to Screen.width, so that a texture keeps its share
	/// of a refWidth-wide screen on any width, proportions kept: 64 by 32 stays 64 by 32 on a 1280
	/// wide screen and becomes 32 by 16 on a 640 wide one.
	/// </summary>
	public static void buttoncalculations(float width, float height, float refWidth, float refHeight) {
		widthDivisor = refWidth / width;
		heightDivisor = refWidth / height;
	}
}
