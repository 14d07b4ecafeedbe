using UnityEngine;
using UnityEngine.SceneManagement;

public class pause : MonoBehaviour {
	public Canvas userInterface;
	public Canvas pauseInterface;

	public GameObject scoreManager;
	
	// Use this for initialization
	void Start () {
		pauseInterface.enabled = false;
	}

	// Function that handles Pause
	public void PauseGame () {
		// Resume restores the scale to 1. Both swap which canvas is visible.
		Time.timeScale = 0;
		pauseInterface.enabled = true;
		userInterface.enabled = false;
	}

	// Function that handles Resume
	public void ResumeGame () {
		Time.timeScale = 1;
		userInterface.enabled = true;
		pauseInterface.enabled = false;
	}

	// Function that handles restart
	public void RestartGame () {
		// The score is saved under "Total_Score", which scoreDisplay reads in Start, so it
		// survives the scene reload.
		PlayerPrefs.SetInt("Total_Score", scoreManager.GetComponent<scoreDisplay>().score);
		SceneManager.LoadScene("Ride01");
	}

	// Function that handles exit
	public void ExitGame () {
		PlayerPrefs.SetInt("Total_Score", scoreManager.GetComponent<scoreDisplay>().score);
		Application.Quit();
	}
	
}
