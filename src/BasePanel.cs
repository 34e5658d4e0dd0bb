using UnityEngine;

/// <summary>
/// Base of every screen. Both fields are set on the panel's prefab.
/// </summary>
public class BasePanel : MonoBehaviour
{
	public GameNavigationController.GameState gameState;

	/// <summary>
	/// A popup leaves the panel beneath it open; a full panel closes it.
	/// </summary>
	public bool isPopup;
}
