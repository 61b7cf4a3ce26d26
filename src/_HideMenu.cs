using UnityEngine;

/// <summary>
/// Hides this object while isOpen is true and shows it again otherwise, checking every frame.
/// </summary>
public class _HideMenu : MonoBehaviour {
	 public static bool isOpen = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isOpen){
			gameObject.SetActiveRecursively(false);
		}else{
			gameObject.SetActiveRecursively(true);
		}
		
	}
}
