using UnityEngine;

/// <summary>
/// Reads the first touch and sets a vehicle flag according to the direction of the swipe.
/// </summary>
public class _SwpCtrl : MonoBehaviour
{
    private float inputX,inputY;
    float swipeSpeed = 0.05f;
    Vector3 touchDeltaPosition;
     Ray ray ;
     RaycastHit hit;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    	
    }
    void FixedUpdate()
    {
        if (Input.touchCount > 0)
        {
   
                  // Only touches that are moving count; a tap that stays still sets nothing.
                  if(Input.GetTouch(0).phase == TouchPhase.Moved)
                  {
            touchDeltaPosition = Input.GetTouch(0).deltaPosition;
            inputX += touchDeltaPosition.x * swipeSpeed;
            inputY += touchDeltaPosition.y * swipeSpeed;
            
            	// Up-right swipes pick the bike (vehicle 2) and down-left swipes the car (vehicle
            	// 1); other directions leave the choice unchanged.
            	if(touchDeltaPosition.x >0 && touchDeltaPosition.y >0){
            		Main_handler.isBike = true;
            		MenuHandler.vehiclCount = 2;
            	}
            		if(touchDeltaPosition.x <0 && touchDeltaPosition.y <0){
            		Main_handler.isCar = true;
            		MenuHandler.vehiclCount = 1;
            	}
                  }
        }
        
         
    }
}
