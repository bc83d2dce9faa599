// Stand-in for Unity's engine, which can't run here: the UI, navigation and event-system types
// that the game's scripts name, with only the members that they call.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float stoppingDistance;
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only here so that the namespace exists for the scripts that import it.</summary>
	public class EventSystem : Behaviour
	{
	}
}
