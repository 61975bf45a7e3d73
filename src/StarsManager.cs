using UnityEngine;

public class StarsManager : Singleton<StarsManager>
{
    /// <summary>
    /// The current map's missions up to this one have their stars.
    /// </summary>
    public void StarsAchieved(int mission)
    {
        SaveState state = SaveManager.Instance.state;
        if (state.stars[state.currentMap] < mission + 1)
        {
            state.stars[state.currentMap] = mission + 1;
        }
        SaveManager.Instance.Save();
    }
}
