/*
 * Runs the driving scene's environment. Start shows only the vehicle chosen in
 * MenuHandler.vehiclCount and turns snow off. Update then alternates a day phase and a night
 * phase, each lasting 120 seconds, and switches the snow emitter at each change. While a phase
 * runs, its road prefab is spawned at the "NewPoint" object whenever the static NewBase flag is
 * set. SetLightMaps can swap the scene's lightmaps for textures loaded from a Resources folder.
 */
using UnityEngine;
using System.Collections;

public class NewBaseApply : MonoBehaviour {
	
	public static  bool isStart,NewBase;
	
	GameObject NewBasePoint,Road;
	
	public static bool isFlicker;
	
	public GameObject Flicker;
	
	public GameObject SnowParticle;
	
	
	int newRand;
	
	#region GroundControl
		public GameObject Dity_day;
		public GameObject Diry_night;
		
		float _dirt_day=0,_dirt_night=0,_bridge_day=0,_bridge_night=0;
		bool is_dirt_day,is_dirt_night,is_bridge_day,is_bridge_night;
	#endregion
	
	#region VehileSelect
		public GameObject _V1_Car1,_V2_Car2,_V3_Car3,_V4_Car4;
	#endregion
	
	void Start () 
	{
		is_dirt_day=true;
		isFlicker=true;
		isStart = true;
		NewBasePoint=GameObject.Find("NewPoint");
		SetVehicleVisible();
		SnowParticle.particleEmitter.emit=false;
	}
	
	/// <summary>
	/// Values outside 1–4 match no case, so every vehicle keeps its current active state.
	/// </summary>
	void SetVehicleVisible()
	{
		switch(MenuHandler.vehiclCount)
		{
		case 1 :
			_V1_Car1.SetActiveRecursively(true);					
			_V2_Car2.SetActiveRecursively(false);
			_V3_Car3.SetActiveRecursively(false);					
			_V4_Car4.SetActiveRecursively(false);
		break;
		case 2 :
			_V1_Car1.SetActiveRecursively(false);					
			_V2_Car2.SetActiveRecursively(true);
			_V3_Car3.SetActiveRecursively(false);					
			_V4_Car4.SetActiveRecursively(false);
		break;
		case 3 :
			_V1_Car1.SetActiveRecursively(false);					
			_V2_Car2.SetActiveRecursively(false);
			_V3_Car3.SetActiveRecursively(true);					
			_V4_Car4.SetActiveRecursively(false);
		break;
		case 4 :
			_V1_Car1.SetActiveRecursively(false);					
			_V2_Car2.SetActiveRecursively(false);
			_V3_Car3.SetActiveRecursively(false);					
			_V4_Car4.SetActiveRecursively(true);
		break;
		}
	}
	
	/// <summary>
	/// Two seconds after each day/night change, this raises the static _FlickerSignal.isHit flag.
	/// </summary>
	IEnumerator WaitForEnable(float tm_x)
	{
		yield return new WaitForSeconds(tm_x);
		
		_FlickerSignal.isHit=true;
		
	}
	
	void Update () 
	{ 
		// The day block runs first. On the frame day ends, is_dirt_night becomes true, so the
		// night block below also runs and adds that frame's time. Going from night to day, the day
		// block has already been skipped, so day starts counting on the next frame.
		if(is_dirt_day){
			_dirt_day+=Time.deltaTime;
			if(_dirt_day>120.0){
				SnowParticle.particleEmitter.emit=true;
				is_dirt_night=true;
				is_dirt_day=false;
				_dirt_day=0.0f;
				StartCoroutine(WaitForEnable(2f));
			}
			Road=Dity_day;
			Ground_initilize();
		}	
		
		if(is_dirt_night){ 
			_dirt_night+=Time.deltaTime; 
			if(_dirt_night>120.0){
				SnowParticle.particleEmitter.emit=false;
				is_dirt_day=true;
				is_dirt_night=false;
				_dirt_night=0.0f;
				StartCoroutine(WaitForEnable(2f));
			}
			Road=Diry_night;
			Ground_initilize();
		}	
		// Start sets isFlicker, so one Flicker is instantiated on the first frame. It happens
		// again only if other code sets the static flag.
		if(isFlicker){ 
			Instantiate(Flicker);
			isFlicker=false;
		}
		
	}
		
	void Ground_initilize()
	{
		// NewBase is a one-shot request: it spawns exactly one road piece, then clears itself.
		// NewPoint is looked up again each time, in case a new object now carries that name.
		if(NewBase)
		{
			NewBasePoint=GameObject.Find("NewPoint"); 
			Instantiate(Road,NewBasePoint.transform.position,NewBasePoint.transform.rotation);
			NewBase=false;
		}
	}
	
	/// <summary>
	/// Replaces each existing lightmap slot, keeping the array's length. For pathString "X" and
	/// slot 0, it loads "X/LightmapFar-0" and "X/LightmapNear-0".
	/// </summary>
	public void SetLightMaps(string pathString) 
	{	
		LightmapData[] lightmaps = LightmapSettings.lightmaps;	
		LightmapData temp;									
			
		for (int i = 0; i <  lightmaps.Length; i++) {
			
			temp = new LightmapData();
			temp.lightmapFar=Resources.Load(pathString+"/LightmapFar-" + i, typeof(Texture2D)) as Texture2D;
			
			
			temp.lightmapNear=Resources.Load(pathString+"/LightmapNear-" + i, typeof(Texture2D)) as Texture2D;
			
			
			lightmaps[i]=temp;
		}		
	
		LightmapSettings.lightmaps = lightmaps;
	}
	
}
