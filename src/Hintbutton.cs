/*
 * Holds only two static flags, hinton and ohinton; nothing in this class sets them.
 */
using UnityEngine;

public class Hintbutton : MonoBehaviour
{
    public static bool hinton;
    public static bool ohinton;
}
