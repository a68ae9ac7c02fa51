/*
 * Resets a daily ad allowance. When enabled, it compares today's date with the stored day, and on
 * a new day it sets the ad button flag back to 1 and the count to 2. It then reports the button
 * flag to SDK_Manager. State lives in three PlayerPrefs keys, which TimeOperation loads and
 * compares.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour {

    public static TimeManager instance;

    string dateTimeDataPlayerPrefsKey = "DATETIMEDATA";
    string isShowADButtonPlayerPrefsKey = "ISSHOWADBUTTON";
    string adGetNumberPlayerPrefsKey = "ADGETNUMBER";

    private int dateTimeData;
    private int isShowADButton;
    private int adGetNumber;

    /// <summary>
    /// Writes to PlayerPrefs only when the value actually changes.
    /// </summary>
    public int ADGetNumber {
        set {
            if(value != adGetNumber) {
                adGetNumber = value;
                SaveADGetNumber();
            }
        }
        get {
            return adGetNumber;
        }
    }

    void Awake() {
        instance = this;
    }

    void Start() {
        
    }

    void OnEnable() {
        TimeOperation();
        // When isShowOrNot is "2", that string is passed instead of the stored flag.
        if (KeyWord.instance.isShowOrNot != "2") {
            SDK_Manager.instance.IsShowADButton(isShowADButton.ToString());
        }else {
            SDK_Manager.instance.IsShowADButton(KeyWord.instance.isShowOrNot);
        }
    }

    void Update() {
       
    }

    #region 保存数据
    void SaveDateTimeData() {
        PlayerPrefs.SetInt(this.dateTimeDataPlayerPrefsKey, dateTimeData);
    }

    void LoadDateTimeData() {
        dateTimeData = PlayerPrefs.GetInt(dateTimeDataPlayerPrefsKey, 0);
        // Writing the value back right away stores 0 if the key was absent.
        SaveDateTimeData();
    }

    void LoadADButtonIsShow() {
        isShowADButton = PlayerPrefs.GetInt(this.isShowADButtonPlayerPrefsKey, 1);
    }

    void SaveADButtonIsShow() {
        PlayerPrefs.SetInt(this.isShowADButtonPlayerPrefsKey, isShowADButton);
    }

    void LoadADGetNumber() {
        adGetNumber = PlayerPrefs.GetInt(this.adGetNumberPlayerPrefsKey, 2);
    }

    void SaveADGetNumber() {
        PlayerPrefs.SetInt(this.adGetNumberPlayerPrefsKey, adGetNumber);
    }
    #endregion

    //时间运算
    void TimeOperation() {
        // Packs the date as year*10000 + month*100 + day, giving one distinct integer per calendar
        // day; for example, month 5, day 7 contributes 507.
        int nowTime = System.DateTime.Now.Year*10000 + System.DateTime.Now.Month*100 + System.DateTime.Now.Day;
        LoadDateTimeData();
        LoadADButtonIsShow();
        LoadADGetNumber();
        if (dateTimeData != nowTime || dateTimeData == 0) {
            isShowADButton = 1;
            ADGetNumber = 2;
            SaveADButtonIsShow();
            dateTimeData = nowTime;
            SaveDateTimeData();
        }
    }

}
