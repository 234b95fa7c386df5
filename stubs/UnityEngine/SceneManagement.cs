// Stand-in for the Unity engine's scene loading: the load takes effect after the current frame,
// when the engine stand-in clears the scene and the host builds the named one.
namespace UnityEngine
{
    public class AsyncOperation { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Load(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.Load(sceneName);
            return new AsyncOperation();
        }
    }
}
