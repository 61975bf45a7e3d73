using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Level
{
    //level name
    public string levelNameText;
    //level sprite
    public Sprite levelSprite;
    //mission List for per level
    public MissionList missionList;
}

[CreateAssetMenu(fileName = "Levels List", menuName = "Levels/LevelsList")]
public class LevelList : ScriptableObject
{
    //create a list package for levels
    public Sprite levelLockedSprite;
    public Sprite missionLockedSprite;

    /// <summary>
    /// Indexed by the saved currentMap; each level's missions are indexed by mission number.
    /// </summary>
    public List<Level> levels = new List<Level>();
}
