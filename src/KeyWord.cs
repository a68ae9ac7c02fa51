/*
 * Holds one lazily created shared instance carrying a string flag, isShowOrNot.
 */
using UnityEngine;

public class KeyWord
{
    private static KeyWord _instance;

    public string isShowOrNot;
    public static KeyWord instance {
        get {
            if (_instance == null) {
                _instance = new KeyWord();
            }
            return _instance;
        }
    }
}
