using UnityEngine;

/// <summary>
/// Hides this object's children while isOpen is true and shows them again otherwise, checking
/// every frame; the object itself stays active, so it goes on checking.
/// </summary>
public class _HideMenu : MonoBehaviour {
	 public static bool isOpen = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isOpen){
			foreach(Transform child in transform) child.gameObject.SetActiveRecursively(false);
		}else{
			foreach(Transform child in transform) child.gameObject.SetActiveRecursively(true);
		}
		
	}
}
