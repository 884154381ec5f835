// Stand-in for the Unity engine's UnityEngine.Rendering namespace (SortingGroup), as the scripts use it.
namespace UnityEngine.Rendering
{
	public class SortingGroup : Behaviour
	{
		public string sortingLayerName { get; set; } = "Default";

		public int sortingOrder { get; set; }
	}
}
