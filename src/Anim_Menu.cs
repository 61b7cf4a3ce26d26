/*
 * Plays a menu clip for each raised static flag and clears the flag, so each request plays once;
 * Start raises the main-menu request so it plays on the first frame.
 */
using UnityEngine;



public class Anim_Menu : MonoBehaviour {
	public static bool isAcarde;
	public static bool isBack_Menu1;
	public static bool isOptions;
	
	// Use this for initialization
	void Start () {
		isBack_Menu1 = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isAcarde)
		{
			animation.CrossFade("Anim@Arcade",0.2f);
			isAcarde = false;
		}
			
		
		if(isBack_Menu1)
		{
			animation.CrossFade("Anim@MainMenu",0.2f);
			isBack_Menu1=false;
		}
		
		if(isOptions)
		{
			animation.CrossFade("Anim@Options",0.2f);
			isOptions=false;
		}
	}
}
