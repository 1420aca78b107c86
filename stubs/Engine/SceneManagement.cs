// Stand-in for Unity's UnityEngine.SceneManagement: scenes are the start program's registrations,
// loaded by name or build index at the end of the frame (see Loop).

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; private set; }
        public int buildIndex { get; private set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene(Loop.sceneName, StandIn.Registry.SceneIndex(Loop.sceneName));
        }

        public static void LoadScene(string sceneName)
        {
            Loop.RequestScene(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Loop.RequestScene(StandIn.Registry.SceneName(sceneBuildIndex));
        }

    }
}
