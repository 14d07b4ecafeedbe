using UnityEngine;

/// <summary>
/// The buttons only set flags. Update then moves anim.speed 0.01 per frame, within 0 to 1.3.
/// </summary>
public class mainCharatcherSpeed : MonoBehaviour {
	public Animator anim;
	public bool speedUp;
	public bool speedDown;
	public float mySpeed;
	
	// Slowing stuff
	public float slowing_speed = 0.01f;
	
	// Function that changes speedUp to true when we click
	public void SpeedUp () {
		//Increase the speed
		speedUp = true;
	}
	
	// Function that changes speedUp to false when we release the mouse
	public void StopSpeedUp () {
		speedUp = false;
	}

	public void SpeedDown () {
		//Decrease the speed
		speedDown = true;
	}
	
	// Function that changes speedDown to false when we release the mouse
	public void StopSpeedDown () {
		speedDown = false;
	}
	
	void Start () {
		speedUp = false;
		speedDown = false;
	}
	
	// Update is called once per frame
	void Update () {	
		// If both flags are set, the two steps cancel except at the limits. Going from 1.0 to 1.3
		// takes 30 frames.
		if (speedUp) {
			if (anim.speed < 1.3) {
				anim.speed += slowing_speed;
			}
			else {
				anim.speed = 1.3f;
			}
		}

		if (speedDown) {
			// Snapping to 0 lets stop's under-0.1 check register a full halt.
			if (anim.speed > 0.1) {
				anim.speed -= slowing_speed;
			}
			else {
				anim.speed = 0;
			}
		}
		mySpeed = anim.speed;
	}
}
