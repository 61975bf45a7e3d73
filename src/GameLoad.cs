using UnityEngine;

/// <summary>
/// Its empty hooks let GameLoads serve as a target for UI events.
/// </summary>
public class GameLoad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GameLoads() {
      
    }
}
