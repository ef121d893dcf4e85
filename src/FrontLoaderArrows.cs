/*
 * Drives a front loader from four on-screen arrow buttons. OnGUI sets one flag per arrow while it
 * is held and clears all four on mouse release. FixedUpdate reads those flags each physics step to
 * change speed, turn rate and steering angle, swap arrow materials and toggle particles. It then
 * eases the values toward rest and applies them to the wheels, the body, the front rotator and the
 * engine pitch. LateUpdate limits this object's pitch and roll from the loader's angles.
 */
using UnityEngine;

public class FrontLoaderArrows : MonoBehaviour {
	public Material NormalArrowTex;
	public Material PressedArrowTex;

	public GameObject forwardArrow;
	public GameObject backwardsArrow;
	public GameObject leftArrow;
	public GameObject rightArrow;

	public float ArrowSize = 8;
	public float forwardY = 1.4f;
	public float backwardY = 1.2f;
	public float sideY = 1.3f;
	public float Adjuster = 1.16f;
	public float SideAdjuster = 1.5f;
	public float LowerArrowSize = 6.09f;

	public GameObject RearWheels;
	public GameObject FrontWheels;
	public GameObject FrontLoader;
	public GameObject FrontRotater;
	public float TouchForward = 6.2f;        // Final Value 6.2 - 20
	public float TouchBackward = 20;
	public float TouchLeft = 7.5f;
	public float TouchRight;

	//MOVEMENT SOUND AND PARTICLEEFFECTS
	public ParticleEmitter driveParticles;
	public GameObject driveAudio;
	/// <summary>
	/// Ranges kept by FixedUpdate: speed -2.5 to 2.5, rotationSpeed -0.5 to 0.5, frontrotationSpeed
	/// 60 to 120, drifting back to 90.
	/// </summary>
	public float speed;
	public float rotationSpeed;
	public float frontrotationSpeed;
	public ParticleEmitter exhaust;
	public bool FrontBool;
	public bool BackBool;
	public bool LeftBool;
	public bool RightBool;
	public ParticleSystem FrontLeftParticles;
	public ParticleSystem FrontRightParticles;
	public ParticleSystem RearLeftParticles;
	public ParticleSystem RearRightParticles;

	public bool OnOffBoolean;

	public GUIStyle Arrow_Up;
	public GUIStyle Arrow_Down;
	public GUIStyle Arrow_Left;
	public GUIStyle Arrow_Right;
	public float LowerGUIHor;
	public float LowerGUIVer;


	public void FixedUpdate () {
		// Under 0.01 either way, speed snaps to 0 and position freezes; any held arrow below lifts
		// the freeze again in the same step.
		if (speed >= 0.01f || speed <= -0.01f)
						GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				else {
						GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
			speed = 0;
				}

			// Reverse speed recovers 0.05 per step, then forward speed builds 0.02 per step up to
			// 2.5; both ifs can run, so -0.03 becomes 0.02 and then 0.04.
			if (FrontBool) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				forwardArrow.GetComponent<Renderer>().material = PressedArrowTex;
			exhaust.emit = true;
						FrontLeftParticles.enableEmission = true;
						FrontRightParticles.enableEmission = true;
						RearLeftParticles.enableEmission = true;
			RearRightParticles.enableEmission = true;
			if (speed < 0)
			speed = speed + 0.05f;
			if (speed >= 0 )
			speed = speed + 0.02f;
			if (speed >= 2.5f){
				speed = 2.5f;
				}
				}
			// Mirrors forward with a 0.04 brake, so 0.03 becomes -0.01 and then -0.03, down to
			// -2.5.
			if (BackBool) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				backwardsArrow.GetComponent<Renderer>().material = PressedArrowTex;
			exhaust.emit = true;
						FrontLeftParticles.enableEmission = true;
						FrontRightParticles.enableEmission = true;
						RearLeftParticles.enableEmission = true;
			RearRightParticles.enableEmission = true;
			if (speed > 0)
			speed = speed - 0.04f;
			if (speed <= 0 )
			speed = speed - 0.02f;
			if (speed <= -2.5f){
				speed = -2.5f;
				}
			}


			// Turning always adds 0.02 forward speed, even while reversing, and steps the turn
			// rate toward -0.5 and the steering angle toward 70.
			if (LeftBool) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				leftArrow.GetComponent<Renderer>().material = PressedArrowTex;
						speed = speed + 0.02f;
			exhaust.emit = true;
						FrontLeftParticles.enableEmission = true;
						FrontRightParticles.enableEmission = true;
						RearLeftParticles.enableEmission = true;
						RearRightParticles.enableEmission = true;
						rotationSpeed = rotationSpeed - 0.05f;
						frontrotationSpeed = frontrotationSpeed - 1;
						if (speed >= 2.5f) speed = 2.5f;
						if (rotationSpeed <= -0.5f) rotationSpeed = -0.5f;
						if (frontrotationSpeed <= 70) frontrotationSpeed = 70;
		}
			if (RightBool) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				rightArrow.GetComponent<Renderer>().material = PressedArrowTex;
				speed = speed + 0.02f;
			exhaust.emit = true;
						FrontLeftParticles.enableEmission = true;
						FrontRightParticles.enableEmission = true;
						RearLeftParticles.enableEmission = true;
			RearRightParticles.enableEmission = true;
			rotationSpeed = rotationSpeed + 0.05f;
						frontrotationSpeed = frontrotationSpeed + 1;
						if (speed >= 2.5f) speed = 2.5f;
						if (rotationSpeed >= 0.5f) rotationSpeed = 0.5f;
						if (frontrotationSpeed >= 110) frontrotationSpeed = 110;

			}
			// With nothing held, only the visuals reset; speed and angles are left to the easing
			// below.
			if (FrontBool == false && BackBool == false && LeftBool == false && RightBool == false){
			exhaust.emit = false;
			forwardArrow.GetComponent<Renderer>().material = NormalArrowTex;
			backwardsArrow.GetComponent<Renderer>().material = NormalArrowTex;
			leftArrow.GetComponent<Renderer>().material = NormalArrowTex;
			rightArrow.GetComponent<Renderer>().material = NormalArrowTex;
						FrontLeftParticles.enableEmission = false;
						FrontRightParticles.enableEmission = false;
						RearLeftParticles.enableEmission = false;
			RearRightParticles.enableEmission = false;
				}

		// Each step removes a deltaTime-scaled fraction: at a 0.02 s step that is 1% of speed and
		// 10% of turn rate, so 2.5 becomes 2.475.
		speed = Mathf.Lerp(speed, 0, Time.deltaTime*0.5f);
		rotationSpeed = Mathf.Lerp(rotationSpeed, 0, Time.deltaTime*5);

		// The steering angle is clamped to 60-120 and then drifts 0.1 toward 90; holding left it
		// settles at 70.1, since each step's -1 is clamped to 70 before the drift.
		if (frontrotationSpeed >= 120) frontrotationSpeed = 120;
		if (frontrotationSpeed <= 60) frontrotationSpeed = 60;
		
		if (frontrotationSpeed > 90) frontrotationSpeed = frontrotationSpeed - 0.1f;
		if (frontrotationSpeed < 90) frontrotationSpeed = frontrotationSpeed + 0.1f;


		// Pitch follows speed and is made positive when reversing, after the movement below.
		driveAudio.GetComponent<AudioSource>().pitch = speed;
		// Per second, the wheels turn 120 × speed degrees, and the body moves 3 × speed units
		// along local Z and yaws 120 × rotationSpeed degrees, up to 60 at the 0.5 cap.
		RearWheels.transform.Rotate (Time.deltaTime * 120 * speed,0,0);
		FrontWheels.transform.Rotate (Time.deltaTime * 120 * speed, 0,0);
		FrontLoader.transform.Translate (0, 0, Time.deltaTime * 3 * speed);
		FrontLoader.transform.Rotate (0, rotationSpeed * Time.deltaTime * 120, 0);
		FrontRotater.transform.localEulerAngles = new Vector3 (0,
		                                                      frontrotationSpeed,
		                                                      0);

		if (speed < 0) driveAudio.GetComponent<AudioSource>().pitch = speed * -1;


	}

	/// <summary>
	/// Euler angles read back in 0-360, so 180 separates the two tilt directions: pitch 300 becomes
	/// 315 and 60 becomes 45, holding tilt within 45 degrees while keeping FrontLoader's yaw.
	/// </summary>
	public void LateUpdate () {

		var pointPitch = FrontLoader.transform.localEulerAngles.x;
		var pointYaw = FrontLoader.transform.localEulerAngles.y;
		var pointRoll = FrontLoader.transform.localEulerAngles.z;
		if (pointPitch > 180 && pointPitch < 315) transform.localEulerAngles = new Vector3	(pointPitch = 315, pointYaw, pointRoll); 
		else if (pointPitch > 45 && pointPitch < 180) transform.localEulerAngles = new Vector3	(pointPitch = 45, pointYaw, pointRoll); 
		// The inline assignment above carries the clamped pitch into the roll correction, which
		// limits roll the same way.
		if (pointRoll > 180 && pointRoll < 315) transform.localEulerAngles = new Vector3(pointPitch, pointYaw, 315);
		else if (pointRoll > 45 && pointRoll < 180) transform.localEulerAngles = new Vector3(pointPitch, pointYaw, 45);
			}


	public void OnGUI (){
		// Buttons are Screen.width/9 square with integer division, so at width 900 they are 100
		// px, with up at 200 px and down at 100 px above the bottom. Side arrows are 0.734 as
		// tall, centred on the border between those two, and offset LowerGUIVer button widths from
		// centre.
		if (GUI.RepeatButton(new Rect(Screen.width/2 - Screen.width/9/2, Screen.height - Screen.width/9*2, Screen.width/9, Screen.width/9), "", Arrow_Up)) {
			FrontBool = true;
					}
		if (GUI.RepeatButton(new Rect(Screen.width/2 - Screen.width/9/2, Screen.height - Screen.width/9*1, Screen.width/9, Screen.width/9), "", Arrow_Down)) {
			BackBool = true;
	}
		//RIGHT ARROW
		if (GUI.RepeatButton(new Rect(Screen.width/2 + Screen.width/9*LowerGUIVer, Screen.height - Screen.width/9*1 - Screen.width/9*0.734f/2, Screen.width/9, Screen.width/9*0.734f), "", Arrow_Right)){
			RightBool = true;
		}
	//LEFT ARROW
		if (GUI.RepeatButton(new Rect(Screen.width/2 - Screen.width/9 - Screen.width/9*LowerGUIVer, Screen.height - Screen.width/9*1 - Screen.width/9*0.734f/2, Screen.width/9, Screen.width/9*0.734f), "", Arrow_Left)){
			LeftBool = true;
			}

		// RepeatButton only reports true while held, so the flags persist until a left-button
		// release anywhere clears all four.
		if (Input.GetMouseButtonUp (0)) {
			FrontBool = false;
			BackBool = false;
			LeftBool = false;
			RightBool = false;
		}
				}
    }
