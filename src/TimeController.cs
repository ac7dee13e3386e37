using UnityEngine;

/// <summary>
/// The level timer; GUIManger enables it when the game starts.
/// </summary>
public class TimeController : MonoBehaviour {
}
