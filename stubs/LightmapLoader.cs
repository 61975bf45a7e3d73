// Replacement for the outside lightmap loader library (namespace orisox.com), written from
// LoadLightMaps' calls.
using System.Collections.Generic;
using UnityEngine;

namespace orisox.com
{
    // One set of lightmaps, kept on an object of the scene.
    public class LightmapSave : MonoBehaviour
    {
        public Texture2D[] lightmaps;
    }

    public static class LightmapLoad
    {
        // The scene's lightmaps become those of every set in the list, in order.
        public static void LoadLightmap(List<LightmapSave> saves)
        {
            List<LightmapData> data = new List<LightmapData>();
            foreach (LightmapSave save in saves)
            {
                foreach (Texture2D lightmap in save.lightmaps)
                {
                    data.Add(new LightmapData { lightmapColor = lightmap });
                }
            }
            LightmapSettings.lightmaps = data.ToArray();
        }
    }
}
