// Stand-in for the DragonBones animation runtime (namespace DragonBones): the scripts only import the
// namespace; nothing is animated.
namespace DragonBones
{
	public class UnityArmatureComponent : UnityEngine.MonoBehaviour
	{
	}
}
