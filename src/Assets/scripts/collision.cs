using UnityEngine;
using UnityEngine.UI;

public class collision : MonoBehaviour
{

	public Canvas uiCanv;
	public Canvas lostCanv;
	public Text lostTitle;

	public GameObject scoreManager;
	// Mettiamo qui quale possa fare crashare
	public string mainChar;


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// mainChar comes from SelectPlayer. Any collider with that tag ends the run, freezing time and
	/// showing the final score.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == mainChar) {
				Time.timeScale = 0;
				lostCanv.enabled = true;
				lostTitle.text = "You crashed! \n Your score was: " + scoreManager.GetComponent<scoreDisplay>().GetScore() ;
				uiCanv.enabled = false;
		}
	}
}
