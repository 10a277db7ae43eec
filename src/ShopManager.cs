/*
 * Holds only a static OnShop flag; nothing in this class sets or reads it.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour
{
    public static bool OnShop;
}
