// A plain stand-in for the Unity engine, not the engine: the scene asked for is loaded at the
// end of the current frame, from the builder that the host registered under its name.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
