// The start: does Unity's part for the mission scene, then passes on typed commands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using orisox.com;

public static class MissionScene
{
    /// <summary>
    /// Loads the scene and runs its first frame, as Unity does before a player can tap.
    /// </summary>
    public static void Start()
    {
        // Engine.Start clears PlayerPrefs, registers Build as build index 0 and builds it, waking
        // every component. The 0.1 s frame after it runs each Start and the first Update, so the
        // scene is ready before the first command is read.
        Engine.Start(Build);
        Engine.Frame(0.1f);
    }

    /// <summary>
    /// The mission scene, build index 0: each object is named after its component.
    /// </summary>
    public static void Build()
    {
        // Two maps with two missions each. For map 1, mission 0 the id is "1-0", its spawn sits at
        // (100, 0, 5) and it pays 100, while mission 1 sits at z 15 and pays 200. Spawns and
        // missions are prefabs, kept outside the scene's object list.
        LevelList levels = ScriptableObject.CreateInstance<LevelList>();
        for (int map = 0; map < 2; map++)
        {
            MissionList missionList = ScriptableObject.CreateInstance<MissionList>();
            for (int mission = 0; mission < 2; mission++)
            {
                string id = map + "-" + mission;
                GameObject spawn = Engine.Prefab("Spawn " + id);
                spawn.transform.position = new Vector3(map * 100, 0, mission * 10 + 5);
                missionList.missions.Add(new Mission { missionPrefab = Engine.Prefab("Mission " + id), playerSpawnPosition = spawn, reward = 100 * (mission + 1) });
            }
            levels.levels.Add(new Level { levelNameText = "Map " + map, missionList = missionList });
        }

        GameManager game = Add<GameManager>();
        game.levelObject = levels;
        game.player = Engine.Prefab("Player");
        game.In_GamePanel = new GameObject("In_GamePanel").transform;
        game.PausePanel = new GameObject("PausePanel").transform;
        game.FailedPanel = new GameObject("FailedPanel").transform;
        game.CompletedPanel = new GameObject("CompletedPanel").transform;
        game.countDownTimerText = new GameObject("CountDownTimerText").AddComponent<Text>();
        game.loadingPanel = new GameObject("LoadingPanel").transform;
        // The loading panel starts inactive, so Show prints "(hidden)" for it and send cannot find
        // it until something activates it.
        game.loadingPanel.gameObject.SetActive(false);
        game.loadingBar = new GameObject("LoadingBar").AddComponent<Image>();
        game.loadingProgressText = new GameObject("LoadingProgressText").AddComponent<Text>();

        // BannerCall shares the WLSDKManager object, so a send to WLSDKManager reaches a method on
        // either component.
        Add<WLSDKManager>().gameObject.AddComponent<BannerCall>();
        Add<AdManagero>();
        Add<SaveManager>();
        Add<StarsManager>();
        Add<WeaponManager>();
        Add<TDandBuglys>();
        Add<CanvasGroup>().gameObject.AddComponent<FadeGroup>();
        Add<EnvironmentSpawnner>().mapPrefab = Engine.Prefab("Map");
        LoadLightMaps lightMaps = Add<LoadLightMaps>();
        lightMaps.lightmapSave = lightMaps.gameObject.AddComponent<LightmapSave>();
        lightMaps.lightmapSave.lightmaps = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
        // Added last, so its Awake, OnEnable, Start and Update run after those of every other
        // object in the same pass.
        Add<GameLoad>();
    }

    static T Add<T>() where T : Component
    {
        // Each object is named after its type, which is the name that send looks up with
        // GameObject.Find.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Frames of 0.1 s until that much unscaled time has passed.
    /// </summary>
    public static void Wait(float seconds)
    {
        // Math.Round rounds halves to even: wait 1.25 gives 12.5 and so 12 frames, wait 3 gives
        // 30, and wait 0.04 or a negative time gives none.
        for (int i = 0; i < Math.Round(seconds * 10); i++)
        {
            Engine.Frame(0.1f);
        }
    }

    /// <summary>
    /// The Android Back key, down for one frame.
    /// </summary>
    public static void PressBack()
    {
        // Engine.Frame clears the pressed key at its end, so GetKeyDown(Escape) holds only in this
        // one frame's Updates.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame(0.1f);
    }

    public static void Show()
    {
        foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            if (go.activeSelf)
            {
                Console.WriteLine("object " + go.name + " " + go.transform.position);
            }
        }
        GameManager game = GameManager.Instance;
        Console.WriteLine("countdown: " + (game.countDownTimerText.gameObject.activeSelf ? game.countDownTimerText.text : "(hidden)"));
        Console.WriteLine("loading: " + (game.loadingPanel.gameObject.activeSelf ? game.loadingProgressText.text + ", bar " + game.loadingBar.fillAmount : "(hidden)"));
        Console.WriteLine("fade alpha: " + UnityEngine.Object.FindObjectOfType<CanvasGroup>().alpha);
        // PlayerPrefs starts empty at Engine.Start, so the save is blank until SaveManager.Save
        // runs, and Save reads 0 while it is unset.
        Console.WriteLine("save: " + PlayerPrefs.GetString(SaveManager.SaveKey) + ", Save=" + PlayerPrefs.GetInt("Save"));
        Console.WriteLine("lightmaps: " + LightmapSettings.lightmaps.Length);
    }
}

public static class Program
{
    public static void Main()
    {
        Application.platform = RuntimePlatform.Android;
        MissionScene.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splits into at most four pieces: the fourth keeps the rest of the line with its
            // spaces, so "send A B hello world" passes "hello world".
            string[] words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            string command = words.Length > 0 ? words[0] : "";
            // The invariant culture makes "wait 1.5" work in any locale; "wait 1,5" or a missing
            // number falls through to the help text.
            if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                MissionScene.Wait(seconds);
            }
            else if (command == "send" && words.Length >= 3)
            {
                // What a button's OnClick or Java's UnitySendMessage does.
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("no active object named " + words[1]);
                }
                else
                {
                    // Without text the argument is null, and a method with no parameter is called
                    // without it. When no component has the method, an error is logged.
                    target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                }
            }
            else if (command == "key" && words.Length == 2 && words[1] == "escape")
            {
                MissionScene.PressBack();
            }
            else if (command == "show")
            {
                MissionScene.Show();
            }
            else if (command == "quit")
            {
                break;
            }
            else if (command != "")
            {
                // An empty or blank line leaves command empty and is skipped without the help
                // text.
                Console.WriteLine("commands: wait SECONDS | send OBJECT METHOD [TEXT] | key escape | show | quit");
            }
        }
        // Reached by quit or at end of input: each live component gets OnApplicationQuit, then the
        // scene unloads and awake components get OnDestroy.
        Application.Quit();
    }
}
