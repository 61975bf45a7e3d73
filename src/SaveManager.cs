using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// The player's progress; LitJson fills it, so the field names are the saved keys.
/// </summary>
public class SaveState
{
    public bool isGameLoadedFromMainMenu;
    public int currentMap;
    public int currentLevel;
    public int currentStarsMission;
    //furthest unlocked mission of each unlocked map; map 0 is unlocked from the start
    public List<int> missions = new List<int> { 0 };
    //how many missions of each map have their stars
    public List<int> stars = new List<int> { 0 };
    public int cash;
    //the gun of the reward ad
    public bool adGunOwned;
}

/// <summary>
/// Loads the save in Awake and keeps it in PlayerPrefs as JSON.
/// </summary>
public class SaveManager : Singleton<SaveManager>
{
    // Not "Save": WLSDKManager resets that int on quit.
    public const string SaveKey = "SaveState";

    public SaveState state;

    void Awake()
    {
        state = PlayerPrefs.HasKey(SaveKey) ? JsonMapper.ToObject<SaveState>(PlayerPrefs.GetString(SaveKey)) : new SaveState();
    }

    public void Save()
    {
        PlayerPrefs.SetString(SaveKey, JsonMapper.ToJson(state));
    }

    public void UnlockNextMission(int map)
    {
        state.missions[map]++;
        Save();
    }

    public void UnlockMap(int map)
    {
        // A map is unlocked once it has an entry, starting at its first mission.
        while (state.missions.Count <= map)
        {
            state.missions.Add(0);
            state.stars.Add(0);
        }
        Save();
    }
}
