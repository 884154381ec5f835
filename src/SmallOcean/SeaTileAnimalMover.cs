using UnityEngine;

namespace SmallOcean
{
	/// <summary>Moves an animal in its parent's space toward a target point at a set speed.</summary>
	public class SeaTileAnimalMover : MonoBehaviour
	{
		public float speed = 1f;

		private Vector3 moveTarget;

		private bool moving;

		public void SetMoveTarget(Vector3 target)
		{
			moveTarget = target;
			moving = true;
		}

		private void Update()
		{
			if (moving)
			{
				transform.localPosition = Vector3.MoveTowards(transform.localPosition, moveTarget, speed * Time.deltaTime);
				moving = transform.localPosition != moveTarget;
			}
		}
	}
}
