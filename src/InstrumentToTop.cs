/*
 * Lifts this rigidbody by 15 units per second while it touches an object tagged person.
 */
using UnityEngine;

public class InstrumentToTop : MonoBehaviour {

	private Rigidbody rb;

	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
	}

	void OnCollisionStay(Collision coll)
	{
		if (coll.gameObject.tag == "person")
		{
			rb.position += new Vector3(0, 15 * Time.deltaTime, 0);
		}
	}
}
