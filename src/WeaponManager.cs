/*
 * Pays the reward ads' grants: each method changes SaveManager's state and saves it at once. Awake
 * stores this behaviour statically, so Instanecs returns null until an Awake has run.
 */
using UnityEngine;

/// <summary>
/// Pays what WLSDKManager's reward ads grant.
/// </summary>
public class WeaponManager : MonoBehaviour
{
    private static WeaponManager _instance;
    public static WeaponManager Instanecs
    {
        get { return _instance; }
    }

    void Awake()
    {
        _instance = this;
    }

    //加钱激励的奖励
    public void Get1000()
    {
        SaveManager.Instance.state.cash += 1000;
        SaveManager.Instance.Save();
        GameTools.AndroidToast("1000");
    }

    //武器激励的奖励
    public void AdGetGan()
    {
        SaveManager.Instance.state.adGunOwned = true;
        SaveManager.Instance.Save();
    }
}
