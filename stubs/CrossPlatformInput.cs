// Stand-in for Unity's standard-assets CrossPlatformInput: on-screen buttons, held by name in the Input stand-in.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput;

public static class CrossPlatformInputManager
{
	public static bool GetButtonDown(string name) => Input.down.Contains(name);
	public static bool GetButtonUp(string name) => Input.up.Contains(name);
	public static bool GetButton(string name) => Input.held.Contains(name);
	public static void SetButtonDown(string name) => Input.Set(name, true);
	public static void SetButtonUp(string name) => Input.Set(name, false);
}
