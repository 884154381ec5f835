using UnityEngine;

namespace Ghost.Utils
{
	/// <summary>The device's vibration, for the controller in use (0 the handheld).</summary>
	public class VibrateController
	{
		public static VibrateController Instance = new VibrateController();

		public int controllerid;

		public void ControllerVibration(float time)
		{
			Handheld.Vibrate();
		}
	}
}
