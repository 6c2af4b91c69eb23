// Stand-in for the Unity engine: UnityEngine.Purchasing is only named in the game's using lines, so it is empty.
namespace UnityEngine.Purchasing
{
	internal static class StandIn { }
}
