using UnityEngine;

/// <summary>
/// Applies the shared enemy texture index to this renderer, clamping the index to the array bounds
/// every frame.
/// </summary>
public class _EnemyColor : MonoBehaviour {

	// Use this for initialization
     public Texture[] EnemyTexture;
   public static int EnemyTexture_Index;
     
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(EnemyTexture_Index < 0){
        	EnemyTexture_Index = 0;
        }
        else if(EnemyTexture_Index > EnemyTexture.Length-1){
        	EnemyTexture_Index = EnemyTexture.Length -1;
        }
        

        renderer.sharedMaterial.mainTexture = EnemyTexture[EnemyTexture_Index];
	}
}
