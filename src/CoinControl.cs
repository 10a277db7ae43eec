/*
 * Holds a static nowcoin flag; the host's coin command sets it, and the game then adds one coin.
 */
using UnityEngine;

public class CoinControl : MonoBehaviour
{
    public static bool nowcoin;
}
