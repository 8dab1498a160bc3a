/// <summary>
/// Settings of the build and the screen.
/// </summary>
public static class ManagerParams
{
	/// <summary>
	/// One shot per touch instead of a shot every charShootInterval while the touch is held.
	/// </summary>
	public static bool CyroviaVersion = false;
	/// <summary>
	/// The height of the ground line, in world units.
	/// </summary>
	public static float YValue = -5f;
	/// <summary>
	/// Half the width the camera shows, in world units.
	/// </summary>
	public static float CameraHalfWidth = 8.9f;
}
