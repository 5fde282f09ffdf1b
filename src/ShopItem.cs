using UnityEngine;

/// <summary>
/// A plane in the shop, unlocked at a player level.
/// </summary>
public class ShopItem : MonoBehaviour {

	public int unlocksAtLevel;
	public bool unlocked1;
}
