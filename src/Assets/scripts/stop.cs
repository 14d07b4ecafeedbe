using UnityEngine;

/// <summary>
/// The first time the mainChar collider's Animator speed drops below 0.1 inside the trigger, it
/// scores one point. Leaving without having stopped costs one point, and leaving after a stop
/// rearms the line.
/// </summary>
public class stop : MonoBehaviour {

	public bool stopped;
	public GameObject scoreManager;
	public string mainChar;

	// Use this for initialization
	void Start () {
		stopped = false;
	}

	void OnTriggerStay2D(Collider2D collider) {
		if (!stopped) {
			if (collider.tag == mainChar) {
				if (collider.GetComponent<Animator> ().speed < 0.1) {
					stopped = true;
					scoreManager.GetComponent<scoreDisplay>().IncreaseScore();
				}
			}
		}
	}

	void OnTriggerExit2D(Collider2D collider) {
		if (collider.tag == mainChar) {
			if (stopped) {
				stopped = false;
			} else {
				scoreManager.GetComponent<scoreDisplay>().DecreaseScore();
			}
		}
	}
}
