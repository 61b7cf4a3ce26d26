/*
 * Swaps the scene's baked lightmaps at run time: pressing n loads the Night_1 set and d loads the
 * Day_1 set, each through SetLightMaps.
 */
using UnityEngine;
using System.Collections;

public class _LM_day : MonoBehaviour {
	float nowTime;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown("n"))
		       {
		            SetLightMaps("Night_1");
		       }
		       else if (Input.GetKeyDown("d"))
		       {
		         	SetLightMaps("Day_1");
		       }
	
	}
IEnumerator SetDefaultColor(float time)
    {
    	yield return new WaitForSeconds(time);
    	
    }
    /// <summary>
    /// Each existing slot i gets LightmapFar-i and LightmapNear-i from the named Resources folder,
    /// so three slots load indices 0 to 2; the slot count never changes.
    /// </summary>
    public void SetLightMaps(string pathString)
    {
        LightmapData[] lightmaps = LightmapSettings.lightmaps;
        LightmapData tmpLightmap;
        for (int i = 0; i < lightmaps.Length; i++)
        {
            tmpLightmap = new LightmapData();
            tmpLightmap.lightmapFar = Resources.Load(pathString + "/LightmapFar-" + i, typeof(Texture2D)) as Texture2D;
            tmpLightmap.lightmapNear = Resources.Load(pathString + "/LightmapNear-" + i, typeof(Texture2D)) as Texture2D;
            lightmaps[i] = tmpLightmap;
        }
         
        
        // Assigning the array back is what applies the new textures.
        LightmapSettings.lightmaps = lightmaps;
    }
}
