/*
 * Holds only a static CameraZoom flag; nothing in this class sets or reads it.
 */
using UnityEngine;

public class Camera_Control : MonoBehaviour
{
    public static bool CameraZoom;
}
