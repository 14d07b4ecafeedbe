/*
 * Brakes a vehicle while any other character tag is inside its trigger. In each physics step it
 * lowers car's Animator speed by slowing_speed, down to 0. Once the character leaves, Update
 * raises the speed back toward 1. Colliders tagged thisTag are ignored so the vehicle never brakes
 * for itself.
 */
using UnityEngine;

public class carSpeed : MonoBehaviour {

	public GameObject car;
	public bool isEntered;
	public float speed;
	public string mainCharName;
	public string thisTag;

	// Slowing stuff
	public float slowing_speed = 0.05f;

	// Update is called once per frame
	void Update () {
		speed = car.GetComponent<Animator>().speed;
		if (!isEntered) {
			// For example, starting from 0 the speed climbs 0.05 per frame through 0.85, then
			// snaps to 1 on the next frame.
			if (car.GetComponent<Animator>().speed < 0.9) {
				car.GetComponent<Animator> ().speed += slowing_speed;
			} else {
				car.GetComponent<Animator> ().speed = 1f;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag != thisTag) {
			if (col.tag == "man" || col.tag == "car" || col.tag == "bike" || col.tag == "motorbike") {
				isEntered = true;
			}
		}
	}
	
	void OnTriggerStay2D(Collider2D col) {
		if (col.tag != thisTag) {
			if (col.tag == "man" || col.tag == "car" || col.tag == "bike" || col.tag == "motorbike") {
				isEntered = true;
				if (car.GetComponent<Animator>().speed > 0.1) {
					car.GetComponent<Animator> ().speed -= slowing_speed;
				} else {
					car.GetComponent<Animator> ().speed =  0;
				}
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D col){
		if (col.tag != thisTag) {
			if (col.tag == "man" || col.tag == "car" || col.tag == "bike" || col.tag == "motorbike") {
				isEntered = false;
			}
		}
	}
}
