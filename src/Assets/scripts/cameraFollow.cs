/*
 * Snaps the camera to the target's x and y every frame at z = -10. Start picks the target by tag
 * from mezzo; an unmatched mezzo keeps the inspector's target.
 */
using UnityEngine;

public class cameraFollow : MonoBehaviour {

	public string mezzo;
	public GameObject target;


	// Use this for initialization
	void Start () {
		if (mezzo == "bici") 
			target = GameObject.FindGameObjectWithTag ("bike");
		else if (mezzo == "macchina")
			target = GameObject.FindGameObjectWithTag ("car");
		else if (mezzo == "moto")
			target = GameObject.FindGameObjectWithTag ("motorbike");
		else if (mezzo == "piedi")
			target = GameObject.FindGameObjectWithTag ("man");
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position = new Vector3 (target.transform.position.x, target.transform.position.y, -10f);
	}
}
