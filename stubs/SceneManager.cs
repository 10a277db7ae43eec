// Stand-in for the Unity engine: loading another scene unloads this one; that scene is not part of these files.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Player.Unload();
            Debug.Log("SceneManager.LoadScene " + sceneName);
        }
    }
}
