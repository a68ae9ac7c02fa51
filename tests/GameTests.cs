/*
 * Drives the scripts through the stub engine: each test builds GameObjects, seeds PlayerPrefs,
 * then asserts on stored values, singletons, button state or console output. Singletons and
 * PlayerPrefs outlive a test, so each one first resets the instances and keys it reads.
 */
using System;
using System.IO;
using SgLib;
using UnityEngine;
using Xunit;

// The scripts keep static state (singletons, PlayerPrefs), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// The component is added while inactive so its fields are set before SetActive(true) enables
    /// it; on an active object AddComponent would enable it at once with default fields.
    /// </summary>
    static Character MakeCharacter(string name, int price, bool isFree)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        var character = gameObject.AddComponent<Character>();
        character.characterName = name;
        character.price = price;
        character.isFree = isFree;
        gameObject.SetActive(true);
        return character;
    }

    /// <summary>
    /// adButton can be set after AddComponent because only instance and sdk are assigned on enable.
    /// </summary>
    static GameObject MakeSdkManager()
    {
        var adButton = new GameObject("ADButton");
        new GameObject("SDK_Manager").AddComponent<SDK_Manager>().adButton = adButton;
        return adButton;
    }

    [Fact]
    public void BuyingACharacter()
    {
        // Clearing Instance lets this CoinManager take the slot instead of destroying itself
        // against one from an earlier test.
        CoinManager.Instance = null;
        new GameObject("CoinManager").AddComponent<CoinManager>();
        PlayerPrefs.SetInt(CoinManager.COINS_KEY, 100);
        PlayerPrefs.SetInt("FREEBIE", 0);
        PlayerPrefs.SetInt("KNIGHT", 0);
        PlayerPrefs.SetInt("DRAGON", 0);

        // A free character unlocks despite its 500 price and leaves its key at 0.
        Assert.True(MakeCharacter("freebie", 500, true).Unlock());
        Assert.Equal(0, PlayerPrefs.GetInt("FREEBIE"));

        var knight = MakeCharacter("knight", 60, false);
        Assert.False(knight.IsUnlocked);
        Assert.True(knight.Unlock());
        Assert.Equal(1, PlayerPrefs.GetInt("KNIGHT"));
        // 100 - 60 = 40, and the next line shows the purchase already reached PlayerPrefs.txt.
        Assert.Equal(40, CoinManager.Instance.Coins);
        Assert.Contains("KNIGHT=1", File.ReadAllLines("PlayerPrefs.txt"));
        // A fresh knight finds KNIGHT=1 and unlocks without a second charge.
        Assert.True(MakeCharacter("knight", 60, false).Unlock());
        Assert.Equal(40, CoinManager.Instance.Coins);

        // 50 exceeds the 40 left, so the dragon stays locked and nothing is spent.
        Assert.False(MakeCharacter("dragon", 50, false).Unlock());
        Assert.Equal(0, PlayerPrefs.GetInt("DRAGON"));
        Assert.Equal(40, CoinManager.Instance.Coins);
    }

    [Fact]
    public void CurrentCharacter()
    {
        // Clearing the singleton and saved index makes the first manager start at 0.
        CharacterManager.Instance = null;
        PlayerPrefs.DeleteKey(CharacterManager.CURRENT_CHARACTER_KEY);
        var first = new GameObject("CharacterManager").AddComponent<CharacterManager>();
        Assert.Equal(0, first.CurrentCharacterIndex);
        first.CurrentCharacterIndex = 2;
        Assert.Equal(2, first.CurrentCharacterIndex);

        var second = new GameObject("CharacterManager").AddComponent<CharacterManager>();
        // The second manager destroyed itself on enable, so it tests false through the stub's bool
        // operator.
        Assert.False(second);
        Assert.Same(first, CharacterManager.Instance);
    }

    [Fact]
    public void DailyAdState()
    {
        var adButton = MakeSdkManager();
        var now = DateTime.Now;
        // Days are stored as year*10000 + month*100 + day, so today - 1 is a different stored day.
        int today = now.Year * 10000 + now.Month * 100 + now.Day;
        KeyWord.instance.isShowOrNot = null;

        // A new day shows the button again and gives back two rewards.
        PlayerPrefs.SetInt("DATETIMEDATA", today - 1);
        PlayerPrefs.SetInt("ISSHOWADBUTTON", 0);
        PlayerPrefs.SetInt("ADGETNUMBER", 0);
        var timeObject = new GameObject("TimeManager");
        timeObject.AddComponent<TimeManager>();
        Assert.True(adButton.activeSelf);
        Assert.Equal(2, TimeManager.instance.ADGetNumber);
        Assert.Equal(today, PlayerPrefs.GetInt("DATETIMEDATA"));

        // Later the same day the stored state stays.
        PlayerPrefs.SetInt("ISSHOWADBUTTON", 0);
        PlayerPrefs.SetInt("ADGETNUMBER", 1);
        // The stub runs Awake only once, so this toggle reruns only OnEnable.
        timeObject.SetActive(false);
        timeObject.SetActive(true);
        Assert.False(adButton.activeSelf);
        Assert.Equal(1, TimeManager.instance.ADGetNumber);

        // KeyWord's "2" is reported in place of the stored flag.
        PlayerPrefs.SetInt("ISSHOWADBUTTON", 1);
        KeyWord.instance.isShowOrNot = "2";
        timeObject.SetActive(false);
        timeObject.SetActive(true);
        // Reset before asserting so a failure leaves no "2" for other tests.
        KeyWord.instance.isShowOrNot = null;
        Assert.False(adButton.activeSelf);
    }

    [Fact]
    public void SdkCallsReachTheHost()
    {
        MakeSdkManager();
        var output = new StringWriter();
        var console = Console.Out;
        // Captured because the stub prints each Android call as name <- method(args joined with ",
        // ").
        Console.SetOut(output);
        try
        {
            SDK_Manager.instance.sdk.showVideoStatic();
            SDK_Manager.instance.sdk.sendEvent("level_start");
            SDK_Manager.instance.sdk.payPlatform("order7", "coins", "pack", 600, 1);
        }
        finally
        {
            // Restored in finally so a throwing call leaves the console usable.
            Console.SetOut(console);
        }
        Assert.Contains("currentActivity <- showVideoStatic()", output.ToString());
        Assert.Contains("currentActivity <- sendEvent(level_start)", output.ToString());
        Assert.Contains("currentActivity <- payPlatform(order7, coins, pack, 600, 1)", output.ToString());
    }
}
