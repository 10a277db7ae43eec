// Stand-in for the Unity engine: the UI components the game sets, with no rendering.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
    }
}
