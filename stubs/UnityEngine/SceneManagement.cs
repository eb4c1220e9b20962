// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Scenes are not part of the project: loading one records and prints the scene asked for.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Host.SceneRequested(sceneName);
	}
}
