using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Mission
{
    //mission prefab
    public GameObject missionPrefab;
    //where the player spawns
    public GameObject playerSpawnPosition;
    //cash paid when the mission is completed
    public int reward;
}

[CreateAssetMenu(fileName = "Missions List", menuName = "Levels/MissionsList")]
public class MissionList : ScriptableObject
{
    /// <summary>
    /// Indexed by mission number.
    /// </summary>
    public List<Mission> missions = new List<Mission>();
}
