/*
 * Plays the mission scene through GameManager messages and checks panels, ad calls, countdown and
 * loading timing, saved progress and setup errors. Active finds objects by name, so the "(Clone)"
 * names show which mission prefab was spawned. Progress is read from the shared save state, either
 * directly or after Reload rebuilds scene 0 from the save.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
    [Fact]
    public void StartSpawnsFurthestMissionWithPlayerAtItsSpawn()
    {
        // With a fresh save, the first mission of the first map is spawned and the player stands
        // at z = 5.
        Assert.True(Active("Mission 0-0(Clone)"));
        Assert.Equal(5, GameObject.Find("Player(Clone)").transform.position.z);
        Assert.True(Active("In_GamePanel"));
        Assert.False(Active("PausePanel") || Active("FailedPanel") || Active("CompletedPanel"));
    }

    [Fact]
    public void MenuChoiceIsPlayedAndReplayingItUnlocksNothing()
    {
        // Mission 0-1 is unlocked, yet the menu flag makes the reload play 0-0. Completing it
        // again keeps missions at [1] and pays 100.
        SaveManager.Instance.UnlockNextMission(0);
        State.isGameLoadedFromMainMenu = true;
        SaveManager.Instance.Save();
        Reload();
        Assert.True(Active("Mission 0-0(Clone)"));

        Send("GameManager", "LevelCompleted");
        Assert.Equal(new[] { 1 }, State.missions);
        Assert.Equal(100, State.cash);

        Send("GameManager", "NextMission");
        MissionScene.Wait(1);
        Assert.True(Active("Mission 0-1(Clone)"));
    }

    [Fact]
    public void PauseShowsPanelAndAdAndResumeCountsDown()
    {
        Send("GameManager", "Game_Pause");
        Assert.True(Active("PausePanel"));
        Assert.Contains(Java + "showInterstitialAd(YOUR_PAUSE_FULL_VIDEO_ID)", log);
        // While paused, a second of waiting shows no countdown.
        MissionScene.Wait(1);
        Assert.False(Active("CountDownTimerText"));

        Send("GameManager", "Game_Resume");
        Assert.True(Active("In_GamePanel") && !Active("PausePanel"));
        List<string> shown = new List<string>();
        // Thirty-five 0.1 s steps cover the countdown. Distinct keeps first-appearance order, so
        // the text must read 2, 1, then Start!, after which time runs at scale 1 again.
        for (int frame = 0; frame < 35; frame++)
        {
            MissionScene.Wait(0.1f);
            if (Active("CountDownTimerText"))
            {
                shown.Add(GameManager.Instance.countDownTimerText.text);
            }
        }
        Assert.Equal(new[] { "2", "1", "Start!" }, shown.Distinct());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FailShowsPanelAndAd()
    {
        Send("GameManager", "LevelFailed");
        Assert.True(Active("FailedPanel") && !Active("In_GamePanel"));
        // Failing freezes time at scale 0.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains(Java + "showInterstitialAd(YOUR_FAILED_FULL_VIDEO_ID)", log);
    }

    [Fact]
    public void CompleteUnlocksNextMissionPaysRewardAndSaves()
    {
        Send("GameManager", "LevelCompleted");
        Assert.True(Active("CompletedPanel") && !Active("In_GamePanel"));
        Assert.Contains(Java + "fullRewardAd(YOUR_GAME_WIN_FULL_REWARD_ID)", log);
        Assert.Contains(Java + "showInterstitialAd(YOUR_SUCCESS_INTERSTITIAL_ID)", log);

        // Reload rebuilds the scene from the save, so the unlocked mission, one star and 100 cash
        // must have been written when the level was completed.
        Reload();
        Assert.Equal(new[] { 1 }, State.missions);
        Assert.Equal(new[] { 1 }, State.stars);
        Assert.Equal(100, State.cash);
    }

    [Fact]
    public void LastMissionOfTheMapUnlocksAMap()
    {
        // Completing 0-0 and then 0-1 finishes the map. A second map entry appears at 0, the first
        // map's stars reach 2, and cash stays at 100.
        Send("GameManager", "LevelCompleted");
        Send("GameManager", "NextMission");
        MissionScene.Wait(1);
        Send("GameManager", "LevelCompleted");

        Assert.Contains("Map Finished, Unlock new map", log);
        Assert.Equal(new[] { 1, 0 }, State.missions);
        Assert.Equal(new[] { 2, 0 }, State.stars);
        Assert.Equal(100, State.cash);
    }

    [Fact]
    public void NextMissionShowsLoadingAndReloadsOnTheNextMission()
    {
        Send("GameManager", "LevelCompleted");
        GameManager old = GameManager.Instance;
        Send("GameManager", "NextMission");
        List<string> progress = new List<string>();
        // Ten 0.1 s steps sample the old manager's loading text, which must pass 0, 33, 66 and 100
        // %. Afterwards a new GameManager runs mission 0-1, while the old manager's loading panel
        // object is still active.
        for (int frame = 0; frame < 10; frame++)
        {
            MissionScene.Wait(0.1f);
            progress.Add(old.loadingProgressText.text);
        }
        Assert.True(old.loadingPanel.gameObject.activeSelf);
        Assert.Equal(new[] { "0 %", "33 %", "66 %", "100 %" }, progress.Distinct());
        Assert.NotSame(old, GameManager.Instance);
        Assert.True(Active("Mission 0-1(Clone)") && !Active("LoadingPanel"));
    }

    [Fact]
    public void MissingSetupIsReported()
    {
        // Two bare managers are added beside the scene's own: one without a level list, and one
        // whose only mission has no prefabs. Their errors reach the log as "Error: " plus the
        // message, through SceneTest.Collect.
        GameManager noLevels = new GameObject("NoLevels").AddComponent<GameManager>();
        noLevels.countDownTimerText = GameManager.Instance.countDownTimerText;
        GameManager noPrefab = new GameObject("NoPrefab").AddComponent<GameManager>();
        noPrefab.countDownTimerText = GameManager.Instance.countDownTimerText;
        noPrefab.levelObject = ScriptableObject.CreateInstance<LevelList>();
        noPrefab.levelObject.levels.Add(new Level { missionList = ScriptableObject.CreateInstance<MissionList>() });
        noPrefab.levelObject.levels[0].missionList.missions.Add(new Mission());
        MissionScene.Wait(0.1f);

        Assert.Contains("Error: `Level/Map Scripable Object` is missin in Inspector", log);
        Assert.Contains("Error: `Mission Prafab or PlayerPosition Prefab` must not be empty in Mission Scripable Object", log);
        Assert.Contains("Error: Some Panels are missing in Inspector", log);
    }
}
