/*
 * Sets the shared instance in Awake and plays one of two effect sources, touch or touch2, which
 * Host assigns before the first frame.
 */
using UnityEngine;

public class effectSoundManage : MonoBehaviour
{
    public static effectSoundManage instance;
    public AudioSource touch;
    public AudioSource touch2;

    void Awake()
    {
        instance = this;
    }

    public void playtouch()
    {
        touch.Play();
    }

    public void playtouch2()
    {
        touch2.Play();
    }
}
