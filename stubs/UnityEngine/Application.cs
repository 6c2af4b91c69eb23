// Stand-in for the Unity engine: the application, scene loading and the analytics service.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel => World.ActiveScene;

		public static void LoadLevel(int index) => World.LoadScene(index);

		public static void LoadLevel(string name) => World.LoadScene(name);

		public static void OpenURL(string url) => World.Show("url: " + url);

		public static void Quit() => World.Show("quit");
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal int index;

		public int buildIndex => index;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { index = World.ActiveScene };

		public static void LoadScene(int sceneBuildIndex) => World.LoadScene(sceneBuildIndex);

		public static void LoadScene(string sceneName) => World.LoadScene(sceneName);
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { }

	public static class Analytics
	{
		// Stand-in for the analytics service: the event is recorded in the log and printed.
		public static AnalyticsResult CustomEvent(string customEventName)
		{
			World.Show("analytics: " + customEventName);
			return default;
		}
	}
}
