// Stand-in for the Control Freak 2 touch-controls asset: CF2Input.GetButton(name) is true while the host
// holds that on-screen button, which it does with CF2Input.SetButton(name, held).
using System.Collections.Generic;

namespace ControlFreak2
{
	public static class CF2Input
	{
		internal static HashSet<string> held = new HashSet<string>();

		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }

		public static void SetButton(string buttonName, bool isHeld)
		{
			if (isHeld) held.Add(buttonName);
			else held.Remove(buttonName);
		}
	}
}
