/*
 * Holds a static lastfade flag; the host's lastfade command sets it, and lastf is then shown.
 */
using UnityEngine;

public class LastStage : MonoBehaviour
{
    public static bool lastfade;
}
