/*
 * Models a purchasable character whose unlocked state persists in PlayerPrefs under its uppercased
 * name, and which unlocks by spending coins from CoinManager.
 */
using UnityEngine;
using SgLib;

public class Character : MonoBehaviour {
    public int characterSequenceNumber;
    public string characterName;
    public int price;
    public bool isFree;

    private void Awake() {
        characterName = characterName.ToUpper();
    }

    public bool IsUnlocked {
        get {
            return isFree || PlayerPrefs.GetInt(characterName, 0) == 1;
        }
    }

    /// <summary>
    /// Returns true without charging when already unlocked; otherwise it unlocks only if the coins
    /// cover the price, saving the flag before deducting.
    /// </summary>
    public bool Unlock() {

        if (IsUnlocked) {
            return true;
        }

        if (CoinManager.Instance.Coins >= price) {

            PlayerPrefs.SetInt(characterName, 1);
            PlayerPrefs.Save();

            CoinManager.Instance.RemoveCoins(price);

            return true;
        }

        return false;
    }
}
