// Stand-in for the Standard Assets' CrossPlatformInputManager, written from the callers in src/,
// not recalled from Unity's own code: the on-screen controls that the host presses or holds.
namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static bool GetButton(string name) { return UnityEngine.Input.GetKey(name); }
		public static bool GetButtonDown(string name) { return UnityEngine.Input.GetKeyDown(name); }
		/// <summary>No axis is driven here: the on-screen controls are buttons.</summary>
		public static float GetAxisRaw(string name) { return 0; }
	}
}
