using UnityEngine;

/// <summary>
/// Adds one point each time the collider tagged mainChar exits this trigger.
/// </summary>
public class manScoreUp : MonoBehaviour {
	public GameObject scoreManager;
	public string mainChar;

	void OnTriggerExit2D(Collider2D collider) {
		if (collider.tag == mainChar) {
			scoreManager.GetComponent<scoreDisplay>().IncreaseScore();
		}
	}

}
