/*
 * Sets the shared instance in Awake and stops its bgm source on request; bgmon is a separate
 * static flag.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public static bool bgmon;
    public AudioSource bgm;

    void Awake()
    {
        instance = this;
    }

    public void stopBGM()
    {
        bgm.Stop();
    }
}
