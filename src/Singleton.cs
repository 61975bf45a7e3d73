using UnityEngine;

/// <summary>
/// Base for a manager that the scene holds once. Instance is looked up in the scene rather than
/// set in Awake, so subclasses keep their own Awake.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;
    public static T Instance
    {
        get
        {
            // Destroyed with its scene, the old one equals null and the new scene's is found.
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
            }
            return _instance;
        }
    }
}
