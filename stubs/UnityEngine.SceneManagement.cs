// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement): scenes are the
// builders that the host registers with Host.AddScene; a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Host.pending = sceneName;

		public static Scene GetSceneAt(int index) => new Scene { name = Host.scene };
	}
}
