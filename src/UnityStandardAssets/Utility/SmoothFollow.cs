namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// Chase camera that holds a fixed distance behind the target's heading. Only the yaw and
	/// height are eased; the camera always looks straight at the target.
	/// </summary>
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

		public SmoothFollow()
		{
		}

		private void Start()
		{
		}

		private void LateUpdate()
		{
			if (!this.target)
			{
				return;
			}
			float y = this.target.eulerAngles.y;
			float num = this.target.position.y + this.height;
			float y2 = base.transform.eulerAngles.y;
			float y3 = base.transform.position.y;
			// Damping times deltaTime is the fraction of the gap closed each frame. Damping 3 at
			// 60 fps closes 5% per frame.
			y2 = UnityEngine.Mathf.LerpAngle(y2, y, this.rotationDamping * UnityEngine.Time.deltaTime);
			y3 = UnityEngine.Mathf.Lerp(y3, num, this.heightDamping * UnityEngine.Time.deltaTime);
			UnityEngine.Quaternion quaternion = UnityEngine.Quaternion.Euler(0f, y2, 0f);
			// The horizontal position snaps to the target every frame, so the lag comes only from
			// the damped yaw used to back off.
			base.transform.position = this.target.position;
			base.transform.position -= quaternion * UnityEngine.Vector3.forward * this.distance;
			base.transform.position = new UnityEngine.Vector3(base.transform.position.x, y3, base.transform.position.z);
			base.transform.LookAt(this.target);
		}
	}
}
