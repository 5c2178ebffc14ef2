using UnityEngine;

public class ElectricSawRotating : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Half a turn per second; it stops while timeScale is 0.
		transform.Rotate (Vector3.forward * 180 * Time.deltaTime);
	}
}
