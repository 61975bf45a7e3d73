/*
 * Each time the object is enabled, wraps the single assigned LightmapSave in a new list and passes
 * it to LightmapLoad.LoadLightmap.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using orisox.com;

public class LoadLightMaps : MonoBehaviour
{
    // Start is called before the first frame update
    public LightmapSave lightmapSave;
    private List<LightmapSave> lightmapSaves;

    private void OnEnable()
    {
        lightmapSaves = new List<LightmapSave>();


        lightmapSaves.Add(lightmapSave);
        LightmapLoad.LoadLightmap(lightmapSaves);
    }

}
