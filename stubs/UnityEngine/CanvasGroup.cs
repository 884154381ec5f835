// Stand-in for the Unity engine's CanvasGroup: it keeps the alpha the scripts set; nothing is drawn.
namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;

		public bool interactable { get; set; } = true;
	}
}
