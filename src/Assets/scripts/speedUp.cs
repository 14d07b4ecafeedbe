using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pressing this element calls SpeedUp on myButton's mainCharatcherSpeed, starting its
/// acceleration.
/// </summary>
public class speedUp : MonoBehaviour, IPointerDownHandler {
	public GameObject myButton;

	public void OnPointerDown(PointerEventData eventData)
	{
		myButton.GetComponent<mainCharatcherSpeed>().SpeedUp();
	}
}
