// Stand-in for the Unity engine: animators, text meshes and audio sources, with no rendering or sound.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public void SetTrigger(string trigger)
        {
            Debug.Log("Animator " + name + ": " + trigger);
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
