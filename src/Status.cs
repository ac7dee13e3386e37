using UnityEngine;

/// <summary>
/// An NPC's health.
/// </summary>
public class Status : MonoBehaviour {
    public int hp;
}
