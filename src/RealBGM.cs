/*
 * Sets the shared instance in Awake and stops its music source when stopMusic is called.
 */
using UnityEngine;

public class RealBGM : MonoBehaviour
{
    public static RealBGM instance;
    public AudioSource music;

    void Awake()
    {
        instance = this;
    }

    public void stopMusic()
    {
        music.Stop();
    }
}
