/*
 * After an inspector-set delay, crossfades this object over 0.2 s into an opening animation picked
 * by its tag; an r2-tagged object also plays the brack clip.
 */
using UnityEngine;
using System.Collections;

public class _WaitSubMenu : MonoBehaviour {
public float time;
public AudioClip brack;
	// Use this for initialization
	void Start () {
		StartCoroutine(WaitForPlay(time));
	}
	IEnumerator WaitForPlay(float time)
    {
		yield return new WaitForSeconds(time);
		
		// Tags other than the six listed play nothing.
		if(transform.tag == "sub1"){
		animation.CrossFade("submenu1",0.2f);
		}else if(transform.tag == "sub2"){
		animation.CrossFade("submenu2",0.2f);
		
		}else if(transform.tag == "sub3"){
		animation.CrossFade("submenu3",0.2f);
		}else if(transform.tag == "top"){
		animation.CrossFade("_TopOpen",0.2f);
		}else if(transform.tag == "bottom"){
		animation.CrossFade("_BottomOpen",0.2f);
		}else if(transform.tag == "r2"){
		animation.CrossFade("_r2",0.2f);
		// The sound starts 0.4 s after the crossfade begins.
		StartCoroutine(WaitForAudio(0.4f));
		}
		
	}
	IEnumerator WaitForAudio(float time)
	{
		yield return new WaitForSeconds(time);
			audio.clip = brack;
			audio.Play();
	}
	
	void NewCmd(float newval){
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
