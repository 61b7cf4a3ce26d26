/*
 * On start, loads the Night lightmap set in place of the scene's baked lightmaps, printing the
 * folder name first.
 */
using UnityEngine;

public class _LM_night : MonoBehaviour {
	float nowTime;
	// Use this for initialization
	void Start () {
	
		SetLightMaps("Night");
	}

	public void SetLightMaps(string pathString)
    {
    	print("Hi"+pathString);
        LightmapData[] lightmaps = LightmapSettings.lightmaps;
        LightmapData tmpLightmap;
        // Each existing slot i takes LightmapFar-i and LightmapNear-i from pathString under
        // Resources, and the whole array is then assigned back.
        for (int i = 0; i < lightmaps.Length; i++)
        {
            tmpLightmap = new LightmapData();
            tmpLightmap.lightmapFar = Resources.Load(pathString + "/LightmapFar-" + i, typeof(Texture2D)) as Texture2D;
            tmpLightmap.lightmapNear = Resources.Load(pathString + "/LightmapNear-" + i, typeof(Texture2D)) as Texture2D;
            lightmaps[i] = tmpLightmap;
        }
         
        
        LightmapSettings.lightmaps = lightmaps;
    }
}
