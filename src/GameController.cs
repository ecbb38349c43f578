using UnityEngine;

/// <summary>
/// Sits beside Freemode on the free-drive object; the pause dialog's tweens send EnableTimeScale
/// here when they end.
/// </summary>
public class GameController : MonoBehaviour {

	void EnableTimeScale () {
		Time.timeScale = 1;
	}
}
