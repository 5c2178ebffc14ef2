using UnityEngine;

public class ExplosionSphereGrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (this.gameObject, 0.2f);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 5 units per second for 0.2 s, so about 1 unit per axis over its life.
		transform.localScale += Vector3.one * Time.deltaTime * 5;
	
	}
}
