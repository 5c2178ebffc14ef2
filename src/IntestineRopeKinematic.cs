using UnityEngine;

public class IntestineRopeKinematic : MonoBehaviour {

	public Rigidbody[] IntRopeRB;
	private int i;

	private Rigidbody rb;

	// Use this for initialization
	void Start () {
		rb = this.GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () 
	{  
		// As soon as any rope segment turns non-kinematic, this body follows and the script stops.
		for (i = 0; i < IntRopeRB.Length; i++)
		{
			if (IntRopeRB[i].isKinematic == false)
			{
				rb.isKinematic = false;
				this.enabled = false;
			}
		}
	}
}
