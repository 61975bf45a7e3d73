/*
 * Sets up a mission scene and runs its pause, fail, complete and resume flow. Start reads the map
 * and mission from SaveManager state, spawns the player at the mission's spawn point and the
 * mission prefab, and shows only the in-game panel. Pause, fail and complete freeze time and set
 * isGamePaused; Game_Resume clears the flag but leaves timeScale at 0, so Update runs an unscaled
 * countdown that restores normal time. Each state change also asks WLSDKManager for an ad.
 * LevelCompleted updates saved progress and stars, and NextMission reloads the active scene behind
 * a loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class GameManager : Singleton<GameManager>
{
    [Header("Level/Map Scripable Object")]
    public LevelList levelObject;

    [Header("GUI")]
    public Text countDownTimerText;
    [Header("Panels")]
    public Transform In_GamePanel;
    public Transform PausePanel;
    public Transform FailedPanel;
    public Transform CompletedPanel;

    [Header("Settings")]
    [Tooltip("A cool down time where player will wait and get ready for game play")]
    public float gameStartTime = 3.0f;
    /// <summary>
    /// Copy of the Inspector countdown length, taken in Start, used to restore gameStartTime after
    /// each countdown finishes.
    /// </summary>
    private float gameResetTime;

    //Panel for loading
    [Space]
    public Transform loadingPanel;
    public Image   loadingBar;
    public Text loadingProgressText;
    
    //error manager
    ErrorManager errorManager = new ErrorManager();

    //other Vars
    private bool isGamePaused;
    /// <summary>
    /// Indices into levelObject.levels and that level's missions list; they are not range-checked
    /// before use.
    /// </summary>
    private int currentMap;
    private int currentMission;
    private int currentStarMission;

    [Header("Player")]
    public GameObject player;

    void Awake()
    {
        

        // timeScale is global and survives scene loads, and pause, fail and complete leave it at
        // 0, so a reloaded scene must reset it here.
        Time.timeScale = 1.0f;

        // The key is written only when its stored value differs from 2.
        if (PlayerPrefs.GetInt("Game Type") != 2)
        {
            PlayerPrefs.SetInt("Game Type", 2);
        }
    }


    void Start()
    {
        isGamePaused = false;
        gameResetTime = gameStartTime;
        countDownTimerText.gameObject.SetActive(false);
        InitLevel();
        ResetPanel();
    }

    // Update is called once per frame
    void Update()
    {
        // This pair of conditions is reached only after Game_Resume, which clears the flag while
        // time is still frozen; at startup Awake has already set timeScale to 1.
        if (Time.timeScale<=0 && isGamePaused==false)
        {
            CoolDownTime();
        }
        
    }

    private void CoolDownTime()
    {
        if (gameStartTime > 0)
        {
            // Unscaled time is needed because scaled delta time is 0 while timeScale is 0.
            gameStartTime -= Time.unscaledDeltaTime;
            SetCounDownTimerText(gameStartTime);
            // With gameStartTime at 0 or less in the Inspector this block never runs, and time
            // stays frozen after a resume.
            if (gameStartTime <= 0)
            {
                Time.timeScale = 1.0f;
                //reset the time
                gameStartTime = gameResetTime;
                this.countDownTimerText.gameObject.SetActive(false);
            }
        }
        
    }

    private void SetCounDownTimerText(float value)
    {
        if (countDownTimerText == null)
        {
            errorManager.ShowErrorMessage("Count Down Timer Text is missin in Inspector");
            return;
        }
        countDownTimerText.gameObject.SetActive(true);
        // Because time is subtracted before display, a 3 s countdown shows 2 (at 2.98), then 1 (at
        // 1.5), then Start! once below 1.
        if (value < 1)
        {
            countDownTimerText.text = "Start!";
        }
        else
        {
            countDownTimerText.text = (Mathf.FloorToInt(value)).ToString();
        }
        
    }
    private void InitLevel()
    {
        
        if (levelObject == null)
        {
            errorManager.ShowErrorMessage("`Level/Map Scripable Object` is missin in Inspector");
            return;
        }

        // A launch from the main menu uses the mission and star mission chosen there; a reload
        // uses this map's entry in the saved missions list for both.
        if (SaveManager.Instance.state.isGameLoadedFromMainMenu)
        {
            currentMap = SaveManager.Instance.state.currentMap;
            currentMission = SaveManager.Instance.state.currentLevel;
            currentStarMission = SaveManager.Instance.state.currentStarsMission;
        }
        else
        {
            currentMap = SaveManager.Instance.state.currentMap;
            currentMission = SaveManager.Instance.state.missions[currentMap];
            currentStarMission = currentMission;
        }

        GameObject missionObject = levelObject.levels[currentMap].missionList.missions[currentMission].missionPrefab;
        GameObject spawnpoint = levelObject.levels[currentMap].missionList.missions[currentMission].playerSpawnPosition;
        if (missionObject==null || spawnpoint==null)
        {
            errorManager.ShowErrorMessage("`Mission Prafab or PlayerPosition Prefab` must not be empty in Mission Scripable Object");
            return;
        }

        // Instantiate runs Awake and OnEnable at the prefab's pose; switching off and on again
        // reruns OnEnable after the spawn pose is set. Without a player prefab only the mission is
        // spawned.
        if (player!=null)
        {
            GameObject tempPlayer = Instantiate(player);
            tempPlayer.SetActive(false);
            tempPlayer.transform.position = spawnpoint.transform.position;
            tempPlayer.transform.rotation = spawnpoint.transform.rotation;
            tempPlayer.SetActive(true);
        }
        
        Instantiate(missionObject);
    }

    private void ResetPanel()
    {
        // If any of the four panels is missing, none are changed.
        if (this.In_GamePanel==null || this.PausePanel == null || this.FailedPanel==null || this.CompletedPanel==null)
        {
            errorManager.ShowErrorMessage("Some Panels are missing in Inspector");
            return;
        }
        this.In_GamePanel.gameObject.SetActive(true);
        this.PausePanel.gameObject.SetActive(false);
        this.FailedPanel.gameObject.SetActive(false);
        this.CompletedPanel.gameObject.SetActive(false);
    }
    IEnumerator LoadScene(int index, float delay = 0.0f)
    {
        yield return new WaitForSeconds(delay);

        AsyncOperation operation = SceneManager.LoadSceneAsync(index);

        while (!operation.isDone)
        {
            // Async load progress stops at 0.9 until activation, so it is rescaled to 0–1, e.g.
            // 0.45 becomes 0.5 and shows "50 %".
            float progress = Mathf.Clamp01(operation.progress / .9f);

            if (this.loadingBar != null && this.loadingPanel != null && this.loadingProgressText!=null)
            {
                this.loadingPanel.gameObject.SetActive(true);

                this.loadingBar.fillAmount = progress;
                this.loadingProgressText.text = ((Mathf.FloorToInt(progress * 100)).ToString() + " %");

                yield return null;
            }
            else
            {
                // The loop still yields each frame, so this error is logged on every frame until
                // loading finishes.
                errorManager.ShowErrorMessage("No Loading Bar Found!");
                yield return null;
            }
        }
    }

    public void LevelCompleted()
    {
        Game_Completed();
        WLSDKManager.Instance.ShowInterstitial(Constants.INTERTSTIAL_AD_POSTION_SUCCESS,null);
        // Cash is added only while the current mission is before the last mission of the map.
        // Otherwise a map is unlocked instead.
        if (currentMission < levelObject.levels[currentMap].missionList.missions.Count-1)
        {
            // The next mission is unlocked only when the saved entry for this map equals the
            // mission just played; replaying an earlier mission still pays its reward.
            if (currentMission == SaveManager.Instance.state.missions[currentMap])
            {
                SaveManager.Instance.UnlockNextMission(currentMap);
            }
            
            //cash added for mission competion
            SaveManager.Instance.state.cash += levelObject.levels[currentMap].missionList.missions[currentMission].reward;
            SaveManager.Instance.Save();
        }
        else
        {
            //Map is complete, unlock the next map
            Debug.Log("Map Finished, Unlock new map");
            SaveManager.Instance.UnlockMap(1);
        }
        // Stars are recorded in both branches, using the star mission chosen in InitLevel.
        StarsManager.Instance.StarsAchieved(currentStarMission);


    }

    public void LevelFailed()
    {
        Game_Failed();
        WLSDKManager.Instance.ShowInterstitial(Constants.FULLVIDEO_AD_FAILED, null);
    }

    /// <summary>
    /// timeScale is left at 0 here, so Update starts the countdown that resumes play.
    /// </summary>
    public void Game_Resume()
    {
        isGamePaused = false;
        ResetPanel();
        WLSDKManager.Instance.ShowInterstitial(Constants.INTERTSTITAL_AD_POSTION_AGIAN, null);
    }

    public void Game_Pause()
    {
        Time.timeScale = 0.0f;
        isGamePaused = true;
        PausePanel.gameObject.SetActive(true);
        In_GamePanel.gameObject.SetActive(false);
        WLSDKManager.Instance.ShowInterstitial(Constants.FULLVIDEO_AD_PAUSE, null);
    }

    public void Game_Failed()
    {
        Time.timeScale = 0.0f;
        isGamePaused = true;
        FailedPanel.gameObject.SetActive(true);
        In_GamePanel.gameObject.SetActive(false);
        WLSDKManager.Instance.ShowInterstitial(Constants.FULLVIDEO_AD_FAILED, null);
    }

    public void Game_Completed()
    {
        Time.timeScale = 0.0f;
        isGamePaused = true;
        CompletedPanel.gameObject.SetActive(true);
        In_GamePanel.gameObject.SetActive(false);
         // This is the only state change that uses ShowFullReward, so it replaces WLSDKManager's
         // reward callback with null.
         WLSDKManager.Instance.ShowFullReward(Constants.REWARDFULL_ShowGameWin, null);
    }

    public void NextMission()
    {
        if (SaveManager.Instance.state.isGameLoadedFromMainMenu)
        {
            // Clearing the flag makes the reloaded scene's InitLevel read the mission from the
            // saved missions list instead of the main-menu choice.
            SaveManager.Instance.state.isGameLoadedFromMainMenu = false;
            SaveManager.Instance.Save();
        }
        isGamePaused = false;
        // The same scene is reloaded; which mission appears depends only on the saved state.
        int index = SceneManager.GetActiveScene().buildIndex;
        StartCoroutine(LoadScene(index));
        WLSDKManager.Instance.ShowInterstitial(Constants.INTERTSUAL_AD_POSTION_NEXTLEVEL, null);
    }
    
}
