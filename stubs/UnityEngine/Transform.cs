// Stand-in for the Unity engine: Transform. A child's world position follows its parent's; parent rotation and scale are left out.
namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get => parentTransform;
			set {
				var world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		// In self space.
		public void Translate(Vector3 translation) => position += rotation * translation;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
