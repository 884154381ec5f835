// Stand-in for the Unity engine's UnityEngine.Rendering (SortingGroup) and UnityEngine.Networking
// namespaces, as the scripts use them.
namespace UnityEngine.Rendering
{
	public class SortingGroup : Behaviour
	{
		public string sortingLayerName { get; set; } = "Default";

		public int sortingOrder { get; set; }
	}
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest
	{
	}
}
