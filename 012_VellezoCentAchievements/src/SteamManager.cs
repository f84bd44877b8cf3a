/*
 * A component limited to one per GameObject, whose static Initialized always returns false.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
    public static bool Initialized => false;
}
