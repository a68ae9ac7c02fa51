/*
 * Forwards each SdkBase call to a Java method of the same name on the current Unity Android
 * activity. The constructor looks that activity up once and keeps it. Every override logs and then
 * goes through Call, which invokes the method by name and turns any exception into a warning, so a
 * missing or failing Java method never stops the game.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SdkForAndroid : SdkBase {

    private AndroidJavaClass jc = null;
    private AndroidJavaObject jo = null;

    public SdkForAndroid() {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // currentActivity is a static field on UnityPlayer; the activity object is cached in jo
        // for every later call.
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");     
    }

    /// <summary>
    /// Does nothing when jo is null; arguments are passed in order, so the Java method's parameter
    /// list must match them.
    /// </summary>
    private void Call(string funcName, params object[] args) {
        try {
            if (jo != null) {
                jo.Call(funcName, args);
            }
        } catch (Exception e) {
            Debug.LogWarning(e.Message);
        }
    }

    public override void showBannerStatic() {
        Debug.Log("norroro SdkForAndroid showBannerStatic()");
        Call("showBannerStatic");
    }

    public override void showInsertStatic() {
        Debug.Log("norroro SdkForAndroid showInsertStatic()");
        Call("showInsertStatic");
    }

    public override void showNativeStatic() {
        Debug.Log("norroro SdkForAndroid showNativeStatic()");
        Call("showNativeStatic");
    }

    public override void showNativeHallStatic() {
        Debug.Log("norroro SdkForAndroid showNativeHallStatic()");
        Call("showNativeHallStatic");
    }

    public override void showVideoStatic() {
        Debug.Log("norroro SdkForAndroid showVideoStatic()");
        Call("showVideoStatic");
    }

    public override void closeBannerStatic() {
        Debug.Log("norroro SdkForAndroid closeBannerStatic()");
        Call("closeBannerStatic");
    }

    public override void onPressBack() {
        Debug.Log("norroro SdkForAndroid onPressBack()");
        Call("onPressBack");
    }

    public override void getModuleFlag() {
        Debug.Log("norroro SdkForAndroid getModuleFlag()");
        Call("getModuleFlag");
    }

    public override void sendEvent(string eventMsg) {
        Debug.Log("norroro SdkForAndroid sendEvent()");
        Call("sendEvent", eventMsg);
    }

    public override void payPlatform(string orderID, string pName, string param, int money, int flag) {
        Debug.Log("norroro SdkForAndroid payPlatform()");
        // money and flag are sent as ints, so the Java method must take int parameters in those
        // positions.
        Call("payPlatform", orderID, pName, param, money, flag);
    }

    public override void login() {
        Debug.Log("norroro SdkForAndroid login()");
        Call("login");
    }

}
