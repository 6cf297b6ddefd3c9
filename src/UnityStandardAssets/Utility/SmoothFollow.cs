/*
 * Keeps a camera a set distance behind the target and height units above it, easing its yaw and
 * height toward the target each frame after movement has run.
 */
namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : UnityEngine.MonoBehaviour
	{
		[UnityEngine.SerializeField]
		private UnityEngine.Transform target;

		[UnityEngine.SerializeField]
		private float rotationDamping;

		[UnityEngine.SerializeField]
		private float heightDamping;

		[UnityEngine.SerializeField]
		private float distance = 10f;

		[UnityEngine.SerializeField]
		private float height = 5f;

		private void Start()
		{
		}

		private void LateUpdate()
		{
			if (!this.target)
			{
				return;
			}
			float wantedRotationAngle = this.target.eulerAngles.y;
			float wantedHeight = this.target.position.y + this.height;
			float currentRotationAngle = base.transform.eulerAngles.y;
			float currentHeight = base.transform.position.y;
			// Damping times deltaTime is the lerp fraction: rotationDamping 3 at 0.02 s per frame
			// covers 6% of the remaining angle each frame, and zero damping freezes it.
			currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * UnityEngine.Time.deltaTime);
			currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * UnityEngine.Time.deltaTime);
			UnityEngine.Quaternion currentRotation = UnityEngine.Quaternion.Euler(0f, currentRotationAngle, 0f);
			// Starts at the target, steps back by distance along the eased yaw, then replaces y
			// with the eased height.
			base.transform.position = this.target.position;
			base.transform.position -= currentRotation * UnityEngine.Vector3.forward * this.distance;
			base.transform.position = new UnityEngine.Vector3(base.transform.position.x, currentHeight, base.transform.position.z);
			base.transform.LookAt(this.target);
		}
	}
}
