// Stand-in for the on-screen joystick asset (CnControls), a device: the host's part holds the
// stick's axes in Axes.
using System.Collections.Generic;

namespace CnControls
{
	public static class CnInputManager
	{
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => Axes.TryGetValue(axisName, out var value) ? value : 0;
	}
}
