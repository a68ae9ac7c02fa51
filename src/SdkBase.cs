/*
 * Defines the ad, payment, login, event and back-button calls the game makes to a platform SDK,
 * with default bodies that only write a log line, so a platform without a subclass gets harmless
 * no-ops.
 */
using UnityEngine;
using UnityEngine.UI;

public class SdkBase {

    public virtual void showBannerStatic() {
        Debug.Log("norroro SdkBase showBannerStatic()");
    }

    public virtual void showInsertStatic() {
        Debug.Log("norroro SdkBase showInsertStatic()");
    }

    public virtual void showNativeStatic() {
        Debug.Log("norroro SdkBase showNativeStatic()");
    }

    public virtual void showNativeHallStatic() {
        Debug.Log("norroro SdkBase showNativeHallStatic()");
    }

    public virtual void showVideoStatic() {
        Debug.Log("norroro SdkBase showVideoStatic()");
    }

    public virtual void closeBannerStatic() {
        Debug.Log("norroro SdkBase closeBannerStatic()");
    }

    public virtual void onPressBack() {
        Debug.Log("norroro SdkBase onPressBack()");
    }

    public virtual void getModuleFlag() {
        Debug.Log("norroro SdkBase getModuleFlag()");
    }

    public virtual void sendEvent(string eventMsg) {
        Debug.Log("SdkBase sendEvent()");
    }

    /// <summary>
    /// Takes an order ID, product name, extra parameter, amount and flag; this default version
    /// ignores all of them.
    /// </summary>
    public virtual void payPlatform(string orderID, string pName, string param, int money, int flag) {
        Debug.Log("norroro SdkBase payPlatform()");
    }

    public virtual void login() {
        Debug.Log("norroro SdkBase login()");
    }
}
