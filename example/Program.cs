// Does Unity's part: makes the scene's objects, one Character for each argument (NAME is free,
// NAME:PRICE is to buy), then plays through them. Coins come only from the saved PlayerPrefs.txt.
using SgLib;
using UnityEngine;

new GameObject("CoinManager").AddComponent<CoinManager>();
var characterManager = new GameObject("CharacterManager").AddComponent<CharacterManager>();
new GameObject("SDK_Manager").AddComponent<SDK_Manager>().adButton = new GameObject("ADButton");
new GameObject("TimeManager").AddComponent<TimeManager>();

characterManager.characters = new GameObject[args.Length];
for (int i = 0; i < args.Length; i++) {
    string[] parts = args[i].Split(':');
    var gameObject = characterManager.characters[i] = new GameObject(parts[0]);
    gameObject.SetActive(false);
    var character = gameObject.AddComponent<Character>();
    character.characterSequenceNumber = i;
    character.characterName = parts[0];
    character.isFree = parts.Length == 1;
    character.price = character.isFree ? 0 : int.Parse(parts[1]);
    gameObject.SetActive(true);
    bool unlocked = character.Unlock();
    System.Console.WriteLine($"{character.characterName} (price {character.price}): {(unlocked ? "unlocked" : "locked")}");
    if (unlocked) {
        characterManager.CurrentCharacterIndex = i;
    }
}

int current = characterManager.CurrentCharacterIndex;
System.Console.WriteLine($"coins: {CoinManager.Instance.Coins}");
System.Console.WriteLine($"ad button shown: {SDK_Manager.instance.adButton.activeSelf}");
System.Console.WriteLine($"ad rewards left: {TimeManager.instance.ADGetNumber}");
System.Console.WriteLine($"current character: {current}" + (current < args.Length ? $" ({characterManager.characters[current].name})" : ""));

SDK_Manager.instance.sdk.showVideoStatic();
SDK_Manager.instance.sdk.sendEvent("game_start");
SDK_Manager.instance.sdk.login();

// Unity saves PlayerPrefs when the game quits.
PlayerPrefs.Save();
