// Stand-in for the Unity engine: UnityEngine.Advertisements is only named in the game's using lines, so it is empty.
namespace UnityEngine.Advertisements
{
	internal static class StandIn { }
}
