using UnityEngine;

public class yDirectionCamera : MonoBehaviour {
	/* questo script segnala se la camera deve andare verso nord o sud
	 */
	public Camera myCamera;
	public bool isFacingNord;
	public bool isFacingSud;


	/// <summary>
	/// Pushes the facing flags to the camera every frame while this component is enabled.
	/// </summary>
	void Update () {
		myCamera.GetComponent<SmoothCamera2D> ().isFacingNord = isFacingNord;
		myCamera.GetComponent<SmoothCamera2D> ().isFacingSud = isFacingSud;
	}
}
