/*
 * Holds the static box and wall tool flags; Host.State reports wall when both are set.
 */
using UnityEngine;

public class ClickiconControl : MonoBehaviour
{
    public static bool boxstate;
    public static bool wallstate;
}
