/*
 * Runs the vehicle select screen. Clicks swap button textures, step the shared colour index used
 * by CarSelectColor, toggle between the car and bike models, or load the game or main menu. The
 * choice is passed on through SpeedControl.isCar and MenuHandler.vehiclCount.
 */
using UnityEngine;

public class CarChange : MonoBehaviour
{
	public GUITexture selectVehicleBtn;
	public GUITexture next;
	public GUITexture prev;
	public GUITexture go;
	public GUITexture back;
	public GUIText loading;
	public Texture2D[] btnimages;
	public AudioClip mnuSound;
	private float width;
	private float height;
	public GameObject instCar;
	public GameObject instBike;
	private bool isInstBike;
	private bool isInstCar = true;
	private void Start()
	{
		// The screen always opens with the car shown. vehiclCount is 1 for the car and 2 for the
		// bike.
		SpeedControl.isCar = true;
		MenuHandler.vehiclCount = 1;
		if (this.isInstCar)
		{
			this.isInstBike = true;
			this.isInstCar = false;
			this.instCar.SetActiveRecursively(true);
			this.instBike.SetActiveRecursively(false);
			SpeedControl.isCar = true;
		}
		// Button sizes are fractions of the screen. At 1920x1080, select and go are 480x120, next
		// and prev are 192x108, and back is about 274x108.
		this.width = Screen.width;
		this.height = Screen.height;
		this.selectVehicleBtn.pixelInset = new Rect(0f, 0f, this.width / 4f, this.height / 9f);
		this.next.pixelInset = new Rect(0f, 0f, this.width / 10f, this.height / 10f);
		this.prev.pixelInset = new Rect(0f, 0f, this.width / 10f, this.height / 10f);
		this.go.pixelInset = new Rect(0f, 0f, this.width / 4f, this.height / 9f);
		this.back.pixelInset = new Rect(0f, 0f, this.width / 7f, this.height / 10f);
	}
	private void Update()
	{
		// btnimages holds released/pressed pairs: 0/1 prev, 2/3 next, 4/5 go, 6/7 back. So it
		// needs at least eight entries.
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 mousePosition = Input.mousePosition;
			if (this.next.HitTest(mousePosition))
			{
				this.next.texture = this.btnimages[3];
				base.audio.PlayOneShot(this.mnuSound);
				// The index is not bounded here. CarSelectColor clamps it to its texture range
				// every frame.
				CarSelectColor.CarTexture_Index--;
			}
			else
			{
				this.next.texture = this.btnimages[2];
			}
			if (this.prev.HitTest(mousePosition))
			{
				this.prev.texture = this.btnimages[1];
				base.audio.PlayOneShot(this.mnuSound);
				CarSelectColor.CarTexture_Index++;
			}
			else
			{
				this.prev.texture = this.btnimages[0];
			}
			if (this.go.HitTest(mousePosition))
			{
				this.go.texture = this.btnimages[5];
				base.audio.PlayOneShot(this.mnuSound);
				Application.LoadLevelAsync("GamePlay");
				this.loading.text = "Loading...";
			}
			else
			{
				this.loading.text = string.Empty;
				this.go.texture = this.btnimages[4];
			}
			if (this.back.HitTest(mousePosition))
			{
				this.back.texture = this.btnimages[7];
				base.audio.PlayOneShot(this.mnuSound);
				Application.LoadLevel("MainMenu");
			}
			else
			{
				this.back.texture = this.btnimages[6];
			}
			// The two flags flip together, so clicks alternate. Both true means the next click
			// shows the bike, and both false means the next click shows the car.
			if (this.selectVehicleBtn.HitTest(mousePosition))
			{
				if (this.isInstBike)
				{
					SpeedControl.isCar = false;
					MenuHandler.vehiclCount = 2;
					this.instBike.SetActiveRecursively(true);
					this.instCar.SetActiveRecursively(false);
					this.isInstCar = false;
					this.isInstBike = false;
					// The select button reuses the go textures: 5 while the bike is shown, 4 while
					// the car is shown.
					this.selectVehicleBtn.texture = this.btnimages[5];
				}
				else if (!this.isInstCar)
				{
					SpeedControl.isCar = true;
					MenuHandler.vehiclCount = 1;
					this.instBike.SetActiveRecursively(false);
					this.instCar.SetActiveRecursively(true);
					this.isInstBike = true;
					this.isInstCar = true;
					this.selectVehicleBtn.texture = this.btnimages[4];
				}
			}
		}
	}
}
