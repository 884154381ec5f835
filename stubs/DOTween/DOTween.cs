// Stand-in for DOTween (DG.Tweening), the tween library: the namespace the scripts import. No tween is
// called yet.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}
