// A plain stand-in for the Unity engine.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requested;
        public static void LoadScene(string name) => requested = name;
    }
}

namespace TMPro
{
}
