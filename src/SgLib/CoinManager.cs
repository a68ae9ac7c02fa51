/*
 * Keeps the coin balance in PlayerPrefs under COINS_KEY, reading it fresh on every get and saving
 * at once after each removal, with the first awoken instance held as Instance.
 */
using UnityEngine;
namespace SgLib
{
    public class CoinManager : MonoBehaviour
    {
        public static CoinManager Instance;

        public static readonly string COINS_KEY = "SGLIB_COINS";

        /// <summary>
        /// Defaults to 0 when nothing is stored.
        /// </summary>
        public int Coins {
            get {
                return PlayerPrefs.GetInt(COINS_KEY, 0);
            }
        }

        public void RemoveCoins(int amount)
        {
            PlayerPrefs.SetInt(COINS_KEY, Coins - amount);
            PlayerPrefs.Save();
        }

        void Awake()
        {
            // A later CoinManager destroys its own GameObject, so Instance stays the first.
            if (Instance)
                DestroyImmediate(gameObject);
            else
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
        }
    }
}
