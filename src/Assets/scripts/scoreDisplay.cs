using UnityEngine;
using UnityEngine.UI;

public class scoreDisplay : MonoBehaviour
{
	public Text scoreText;
	public int score;

	// Use this for initialization
	void Start ()
	{
		// This is 0 when the key has never been saved.
		score = PlayerPrefs.GetInt ("Total_Score");
	}
	
	// Update is called once per frame
	void Update ()
	{
		scoreText.text = "Score: " + score.ToString ();
	}

	public int GetScore()
	{
		return (score);
	}

	public void IncreaseScore()
	{
		score+=1;
	}

	public void DecreaseScore()
	{
		score-=1;
	}

}
