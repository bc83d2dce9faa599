// Stand-in for Unity's engine, which can't run here: the built-in components, physics contacts
// and script attributes, with only the members that the game's scripts call. Nothing is animated,
// heard, drawn or simulated: each keeps what it was told, for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		/// <summary>Which states carry which tag: the animator controller's data, given by the host.</summary>
		public Dictionary<string, string> stateTags = new Dictionary<string, string>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state;

		public void Play(string stateName) => state = stateName;
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
			new AnimatorStateInfo(state, state != null && stateTags.TryGetValue(state, out string tag) ? tag : null);

		internal override Component Copy()
		{
			Animator copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string name, tag;

		internal AnimatorStateInfo(string name, string tag)
		{
			this.name = name;
			this.tag = tag;
		}

		public bool IsName(string name) => name == this.name;
		public bool IsTag(string tag) => tag == this.tag;
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation) => playing = animation;
		public bool IsPlaying(string animation) => animation == playing;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void PlayOneShot(AudioClip clip) => isPlaying = true;
	}

	public class LineRenderer : Behaviour
	{
	}

	public class Collider : Behaviour
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
	}

	public enum ForceMode { Force }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		/// <summary>What AddRelativeForce was given, in the body's own axes.</summary>
		public Vector3 relativeForce;

		public void AddRelativeForce(float x, float y, float z, ForceMode mode) =>
			relativeForce = new Vector3(relativeForce.x + x, relativeForce.y + y, relativeForce.z + z);
	}

	/// <summary>A contact with a collider; the host builds it, as the physics would.</summary>
	public class Collision
	{
		public Collision(Collider collider) => this.collider = collider;

		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public class ControllerColliderHit : Collision
	{
		public ControllerColliderHit(Collider collider) : base(collider)
		{
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
