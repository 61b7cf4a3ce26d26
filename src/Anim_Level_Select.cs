/*
 * Plays open and close clips on level-select objects when other code raises static request flags.
 * Each object checks the groups for tags L1 to L4. When its tag matches a raised flag, it
 * crossfades the clip and clears the flag, so one request reaches one object. Start raises the L1
 * open request, so that object opens on load.
 */
using UnityEngine;

public class Anim_Level_Select : MonoBehaviour {
	
	
	public static bool isL1_Open;
	public static bool isL1_Close;
	
	/// <summary>
	/// Both the L and the R flags of a number act on the object tagged L with that number; the R
	/// flags pick the clips with R in their names.
	/// </summary>
	public static bool isR1_Open;
	public static bool isR1_Close;
		

	public static bool isL2_Open;
	public static bool isL2_Close;
	
	public static bool isR2_Open;
	public static bool isR2_Close;
	
	
	
	public static bool isL3_Open;
	public static bool isL3_Close;
	
	public static bool isR3_Open;
	public static bool isR3_Close;
	
	
	public static bool isL4_Open;
	public static bool isL4_Close;
	
	public static bool isR4_Open;
	public static bool isR4_Close;
		
	
	
	
	public static bool isL5_Open;

	public static bool isL5_Close;
	
	public static bool isR5_Open;
	public static bool isR5_Close;
	
	
	public static bool isL6_Open;
	public static bool isL6_Close;
	
	public static bool isR6_Open;
	public static bool isR6_Close;
	
	
	// Use this for initialization
	void Start () {
	isL1_Open =true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Within a group the checks form an else-if chain, so one flag per group is handled each
		// frame. A raised flag for a tag other than this object's stays raised and keeps the later
		// flags of its group from being checked here.
		if(isL1_Open)
		{
			if(gameObject.tag == "L1")
			{
				animation.CrossFade("_CarAnim_Open",0.2f);
				isL1_Open=false;
			}
		}
		
		else if(isL1_Close)
		{
			if(gameObject.tag == "L1"){
				animation.CrossFade("_CarAnim_Close",0.2f);
				isL1_Close=false;
			}
		}
		
		else if(isR1_Open)
		{
			if(gameObject.tag == "L1"){
				animation.CrossFade("_CarAnimR_Open",0.2f);
				isR1_Open=false;
			}
		}
		else if(isR1_Close)
		{
			if(gameObject.tag == "L1")
			{
				animation.CrossFade("_CarAnimR_Close",0.2f);
				isR1_Close=false;
			}
		}

		if(isL2_Open)
		{
			if(gameObject.tag == "L2")
			{
				animation.CrossFade("_CarAnim_Open",0.2f);
				isL2_Open=false;
			}
		}
		
		else if(isL2_Close)
		{
			if(gameObject.tag == "L2"){
				animation.CrossFade("_CarAnim_Close",0.2f);
				isL2_Close=false;
			}
		}
		
		else if(isR2_Open)
		{
			if(gameObject.tag == "L2"){
				animation.CrossFade("_CarAnimR_Open",0.2f);
				isR2_Open=false;
			}
		}
		else if(isR2_Close)
		{
			if(gameObject.tag == "L2")
			{
				animation.CrossFade("_CarAnimR_Close",0.2f);
				isR2_Close=false;
			}
		}
		
		
		
		if(isL3_Open)
		{
			if(gameObject.tag == "L3")
			{
				animation.CrossFade("_CarAnim_Open",0.2f);
				isL3_Open=false;
			}
		}
		
		else if(isL3_Close)
		{
			if(gameObject.tag == "L3"){
				animation.CrossFade("_CarAnim_Close",0.2f);
				isL3_Close=false;
			}
		}
		
		else if(isR3_Open)
		{
			if(gameObject.tag == "L3"){
				animation.CrossFade("_CarAnimR_Open",0.2f);
				isR3_Open=false;
			}
		}
		else if(isR3_Close)
		{
			if(gameObject.tag == "L3")
			{
				animation.CrossFade("_CarAnimR_Close",0.2f);
				isR3_Close=false;
			}
		}
		
		
		if(isL4_Open)
		{
			if(gameObject.tag == "L4")
			{
				animation.CrossFade("_CarAnim_Open",0.2f);
				isL4_Open=false;
			}
		}
		
		else if(isL4_Close)
		{
			if(gameObject.tag == "L4"){
				animation.CrossFade("_CarAnim_Close",0.2f);
				isL4_Close=false;
			}
		}
		
		else if(isR4_Open)
		{
			if(gameObject.tag == "L4"){
				animation.CrossFade("_CarAnimR_Open",0.2f);
				isR4_Open=false;
			}
		}
		else if(isR4_Close)
		{
			if(gameObject.tag == "L4")
			{
				animation.CrossFade("_CarAnimR_Close",0.2f);
				isR4_Close=false;
			}
		}
	
		
		
	}
}
