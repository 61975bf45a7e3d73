using UnityEngine;

public class EnvironmentSpawnner : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject mapPrefab;
    public void Start()
    {
        // If no prefab is assigned, no map is spawned and no error is raised.
        if (mapPrefab != null)
        {
            Instantiate(mapPrefab);
        }
    }

}
