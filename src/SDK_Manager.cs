using UnityEngine;

public class SDK_Manager : MonoBehaviour {

    public static SDK_Manager instance;

    public SdkBase sdk;
    public GameObject adButton;

    /// <summary>
    /// The Android build forwards each call to the host activity; elsewhere SdkBase only logs.
    /// </summary>
    void Awake() {
        instance = this;
#if UNITY_ANDROID && !UNITY_EDITOR
        sdk = new SdkForAndroid();
#else
        sdk = new SdkBase();
#endif
    }

    /// <summary>
    /// "1" shows the ad button; "0", or the "2" that KeyWord passes on, hides it.
    /// </summary>
    public void IsShowADButton(string isShow) {
        adButton.SetActive(isShow == "1");
    }
}
