// Stand-in for Unity's engine, which can't run here: Transform, RectTransform, Vector3 and
// Quaternion with only the members that the game's scripts call. Positions and rotations are
// kept in world space and a parent does not move its children; a Quaternion keeps Euler angles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localEulerAngles => rotation.euler;

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
			}
		}

		public Transform GetChild(int index) => children[index];
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 target)
		{
			float x = target.x - position.x, y = target.y - position.y, z = target.z - position.z;
			double pitch = -Math.Atan2(y, Math.Sqrt(x * x + z * z)), yaw = Math.Atan2(x, z);
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = rotation.euler;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}

		internal override Component Copy()
		{
			Transform copy = (Transform)base.Copy();
			copy._parent = null;
			copy.children = new List<Transform>();
			return copy;
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);

		public static float Distance(Vector3 a, Vector3 b) =>
			(float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		internal Vector3 euler;

		/// <summary>Angles are kept in 0 to 360, as Unity reports them.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion { euler = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}
}
