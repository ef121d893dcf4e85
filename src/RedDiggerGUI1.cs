/*
 * Turns a pointer or touch drag into drive for a tractor. Update moves slidePosition with drags
 * inside a screen zone and springs it back to a rest point when nothing is pressed. The distance
 * of slidePosition from the screen centre becomes tension, and on the next frame tension sets the
 * tractor's speed, the track scroll, the tyre pitch and dirt emission. OnGUI draws the tiles as
 * boxes offset by slidePosition, and FixedUpdate turns the screen to follow the device.
 */
using UnityEngine;
using System;

public class RedDiggerGUI1 : MonoBehaviour {
	public GUISkin prettify;
	public GameObject TrackL;
	public GameObject TrackR;
	public int barHeight = 32;
	public GUIStyle TargetBack;
	public GameObject tyreaudio;
	public int spacer = 8;
	public TileB[] tiles;
	private int screenWidth;
	private int screenHeight;
	private Vector3 slidePosition;
	private Vector3 maxSlidePosition;
	public int yF=1;
	public float springSpeed = 5f;
	public float throwSpeed = 8f;
	public float strengthx;
	public float strengthy;
	public float strength;
	public float ThrowAngle;
	public float tension;
	public ParticleEmitter dirtRear;
	public GUIStyle tester;
	public GameObject Tractor;
	public GUIStyle customButton;
	public bool touchpad=false;
	public float tileSize;
	public float scrollSpeed_x = 5;
	public float offset_x = 0;
	private Vector3 oldMousePosition;
	private Vector3 throwPosition;
	
	
	void Awake()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
	}
	
	
	void Start()
	{
		oldMousePosition = Input.mousePosition;
		tiles = new TileB[]{new TileB()};
	}
		
	// Update is called once per frame
	void Update () {
		if (Screen.width>Screen.height){
			// The division is on integers, so a 1920x1080 screen gives 192. A square screen
			// matches neither branch and keeps the previous size, which is 0 before the first
			// non-square frame.
			tileSize=Screen.width/10;
		}
		else if (Screen.width<Screen.height){
			tileSize=Screen.height/10;
		}
		 
		offset_x = Time.time * scrollSpeed_x;

		tyreaudio.GetComponent<AudioSource>().pitch = tension ;//rpm in back tyre
		// Angles read 0..360: a tilt past 20 degrees is held at 20, one the other way (over 180) is left.
		if (Tractor.transform.eulerAngles.x>20 && Tractor.transform.eulerAngles.x<180){
			Vector3 rot=Tractor.transform.eulerAngles;
			rot.x=20;
			Tractor.transform.eulerAngles=rot;
		}
		
		if (Tractor.transform.eulerAngles.z>20 && Tractor.transform.eulerAngles.z<180){
			Vector3 rot=Tractor.transform.eulerAngles;
			rot.z=20;
			Tractor.transform.eulerAngles=rot;
		}		
		
		if (!touchpad){	
		if (!Input.anyKey){
			// The rest point is half a tile left of centre and two thirds of the way down. Each
			// frame closes deltaTime*springSpeed of the gap, about 8% at 60 fps with springSpeed
			// 5.
			slidePosition = Vector2.Lerp(slidePosition, new Vector2(Screen.width/2-tileSize/2,Screen.height/1.5f), Time.deltaTime * springSpeed);
			// Keeping this current while released stops the next press from adding all the pointer
			// movement since the last drag.
			oldMousePosition = Input.mousePosition;
			tyreaudio.GetComponent<AudioSource>().enabled = false;//stops audio engine noises when finished sweeping
			dirtRear.emit = false;
		}
		
		if (Input.GetMouseButton(0)){
			// Mouse coordinates start at the bottom left, so the drive zone is the middle third
			// across and the lower half up.
			if (new Rect(Screen.width/3, 0, Screen.width/3, Screen.height/2 ).Contains(Input.mousePosition))
			{
			slidePosition.x += Input.mousePosition.x - oldMousePosition.x;
			// Mouse y grows upward while GUI y grows downward, so the change is negated.
			slidePosition.y += (Input.mousePosition.y - oldMousePosition.y) * -1;
			oldMousePosition = Input.mousePosition;
		
			// Speed goes with tension squared: tension 1 with yF 1 gives -2 units per second along
			// local x, and yF -10 reverses this and makes it ten times faster.
			Tractor.transform.Translate(new Vector3(Time.deltaTime * tension*tension*-2*yF,0,0));
				TrackL.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((offset_x* tension *yF), 0);
				TrackR.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((offset_x* tension *yF), 0);
			tyreaudio.GetComponent<AudioSource>().enabled = true;//activates audio engine noises when minimum tensio applied
			dirtRear.emit = true;
			}
		} else if (Input.GetMouseButtonUp(0)) {
				if (new Rect(0, 0, Screen.width,Screen.height/3).Contains(Input.mousePosition))
				{
			slidePosition = Vector2.Lerp(slidePosition, new Vector2(Screen.width/2-tileSize/2,Screen.height/1.5f), Time.deltaTime * springSpeed);
			}
		}
		} else if (touchpad == true) {	
		if (Input.touchCount == 0){
			slidePosition = Vector2.Lerp(slidePosition, new Vector2(Screen.width/2-tileSize/2,Screen.height/1.5f), Time.deltaTime * springSpeed);
			oldMousePosition = Input.mousePosition;
			tyreaudio.GetComponent<AudioSource>().enabled = false;//stops audio engine noises when finished sweeping
			dirtRear.emit = false;
		
		} else {
		if (Input.touchCount == 1){
			// This is the lower half of the screen, since touch coordinates start at the bottom
			// left. slidePosition changes only on frames where the touch moved.
			if (new Rect(0, 0, Screen.width,Screen.height/2).Contains(Input.GetTouch(0).position))
			{
				Tractor.transform.Translate(new Vector3(Time.deltaTime * tension*tension*-2*yF,0,0));
				
				TrackL.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((offset_x* tension *yF), 0);
				TrackR.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((offset_x* tension *yF), 0);
				
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				
				slidePosition.x += Input.GetTouch(0).deltaPosition.x;
				slidePosition.y += Input.GetTouch(0).deltaPosition.y *-1;
				
				}
				
				tyreaudio.GetComponent<AudioSource>().enabled = true;//activates audio engine noises when minimum tensio applied
				dirtRear.emit = true;
				
			} else if (Input.GetMouseButtonUp(0)) {
				if (new Rect(0, 0, Screen.width,Screen.height/2).Contains(Input.GetTouch(0).position))
				{
			slidePosition = Vector2.Lerp(slidePosition, new Vector2(Screen.width/2-tileSize/2,Screen.height/1.5f), Time.deltaTime * springSpeed);
			}
		}
		}
		}
		}
		
		// Both branches give zero or less, the negated horizontal distance from the rest x. With
		// rest x 864, a slide x of 964 or of 764 gives -100.
		if (slidePosition.x >= Screen.width/2-tileSize/2)
		{	
			strengthx = Screen.width/2-slidePosition.x-tileSize/2;
			// strengthy still holds last frame's value here, because it is recomputed below.
			ThrowAngle = strengthx/strengthy*-1;
		} else {
			strengthx = slidePosition.x-Screen.width/2+tileSize/2;
			ThrowAngle = strengthx/strengthy;
		}
		
		// This compares against mid-height, not the rest height, and again gives zero or less. The
		// lower half of the screen sets yF to -10.
		if (slidePosition.y >= Screen.height/2)
			{	
			strengthy = Screen.height/2-slidePosition.y;
			yF = -10;
		} else {
			strengthy = slidePosition.y-Screen.height/2;
			yF = 1;

		}
		strength = Mathf.Sqrt(strengthx*strengthx+strengthy*strengthy);
		// At the rest point on a 1080-high screen, strengthx is 0 and strengthy is -180, so
		// tension is 0.72. An offset of (-150,-200) gives a strength of 250 and a tension of 1,
		// which is also the tyre pitch.
		tension = strength/250;
	}
	
		void OnGUI(){
		GUI.skin = prettify;
		
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		var columns = Mathf.CeilToInt(tiles.Length/3.0f);
		maxSlidePosition.x = -spacer * (columns + 1) - tileSize * columns + screenWidth;
		
		for(int i = 0; i < tiles.Length; ++i)
		{
		
			float j = i+1;
		// p and c1 step once every three tiles, so tiles 1 to 3 share one rect and tile 4 sits a
		// spacer and a tile further down and right. With the single tile made in Start, one box is
		// drawn at (spacer, spacer) past slidePosition.
		int p=Mathf.CeilToInt(j/3.0f);
		int c1=Mathf.CeilToInt(j/3.0f);
			
			var rect = new Rect(spacer*p+tileSize*(c1-1) + slidePosition.x, spacer*p+tileSize*(c1-1) + slidePosition.y, tileSize, tileSize);
			GUI.Box(rect,tiles[i].name);
		}
	}
	
	
	
	void FixedUpdate () {
    // Each check copies the device orientation to the screen only when the two differ. Face-up,
    // face-down or unknown leave the screen as it is.
    if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight) Screen.orientation = ScreenOrientation.LandscapeRight;
    if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft) Screen.orientation = ScreenOrientation.LandscapeLeft;
    if (Input.deviceOrientation == DeviceOrientation.Portrait && Screen.orientation != ScreenOrientation.Portrait) Screen.orientation = ScreenOrientation.Portrait;
    if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown && Screen.orientation != ScreenOrientation.PortraitUpsideDown) Screen.orientation = ScreenOrientation.PortraitUpsideDown;
}
		
	}
