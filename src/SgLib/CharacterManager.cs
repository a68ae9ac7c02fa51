/*
 * Keeps one manager alive across scenes and stores the selected character index in PlayerPrefs.
 */
using UnityEngine;
namespace SgLib
{
    public class CharacterManager : MonoBehaviour
    {
        public static CharacterManager Instance;

        public GameObject[] characters;
        public static readonly string CURRENT_CHARACTER_KEY = "SGLIB_CURRENT_CHARACTER";

        /// <summary>
        /// Defaults to 0 when unset; the setter saves at once and does not check the value against
        /// the characters array.
        /// </summary>
        public int CurrentCharacterIndex {
            get {
                return PlayerPrefs.GetInt(CURRENT_CHARACTER_KEY, 0);
            }
            set {
                PlayerPrefs.SetInt(CURRENT_CHARACTER_KEY, value);
                PlayerPrefs.Save();
            }
        }

        void Awake()
        {
            // Any second copy is destroyed at once, so the first Instance is kept.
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
