/*
 * Holds only a static onset flag; nothing in this class sets or reads it.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour
{
    public static bool onset;
}
