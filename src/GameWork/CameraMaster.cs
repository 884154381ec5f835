using UnityEngine;

namespace GameWork
{
	/// <summary>
	/// The scene's cameras and the world rects they see.
	/// </summary>
	public class CameraMaster
	{
		public static CameraMaster Instance = new CameraMaster();

		/// <summary>
		/// The world rect of the first camera that sees the point with the margin to spare, or
		/// Rect.zero.
		/// </summary>
		public Rect CheckCameraRectHasPoint(Vector3 point, float margin)
		{
			foreach (Camera camera in Object.FindObjectsOfType<Camera>())
			{
				float height = camera.orthographicSize * 2f;
				float width = height * Screen.width / Screen.height;
				Rect rect = new Rect(camera.transform.position.x - width / 2f, camera.transform.position.y - height / 2f, width, height);
				if (point.x >= rect.x + margin && point.x <= rect.x + width - margin && point.y >= rect.y + margin && point.y <= rect.y + height - margin)
				{
					return rect;
				}
			}
			return Rect.zero;
		}
	}
}
