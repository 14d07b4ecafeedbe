/*
 * Each frame, the camera eases toward a point where the target sits at the viewport centre,
 * shifted by a look-ahead, using SmoothDamp with dampTime. Horizontal look-ahead follows
 * mainTarget's y rotation, and vertical look-ahead follows flags that yDirectionCamera writes.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour {
	public Transform target;
	public GameObject mainTarget;
	public Camera myCamera;

	/*camera prediction*/
	public float predictionx;
	public float predictiony;
	public bool isFacingNord;
	public bool isFacingSud;

	
	public  float dampTime = 0.15f;
	
	private Vector3 velocity = Vector3.zero;
	
	void Update () {
		// A y rotation above 170 gives +1.5 and one below 10 gives -1.5; anything between keeps
		// the previous value. Because the offset is subtracted, +1.5 moves the destination 1.5
		// units left.
		if (mainTarget.transform.eulerAngles.y > 170) 
		    predictionx = 1.5f;
		else if (mainTarget.transform.eulerAngles.y < 10)
			predictionx = -1.5f;
		
		if (isFacingNord) 
			predictiony = -1.5f;
		else if (isFacingSud)
			predictiony = 1.5f;
		else 
			predictiony = 0;
		
		Vector3 point = myCamera.WorldToViewportPoint(target.position);
		Vector3 delta = 
			target.position - myCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z)); 
		
		Vector3 destination = transform.position - new Vector3(predictionx, predictiony, 0) + delta;
		transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
	}
}
