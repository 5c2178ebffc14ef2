using UnityEngine;

/// <summary>
/// Once the skull is non-kinematic, removes the Rigidbody from every still-kinematic hair, then
/// disables itself.
/// </summary>
public class HairIsNotKinematicAnymore : MonoBehaviour {

	private Rigidbody Cherep_rb;
	public Rigidbody[] Hair_rb;
	private int i;

	// Use this for initialization
	void Start () {
		Cherep_rb = this.GetComponent<Rigidbody>(); //счерепом связан скрипт
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Cherep_rb.isKinematic == false)
		{
			for (i = 0; i < Hair_rb.Length; i++)
			{
				if (Hair_rb[i].isKinematic == true)
				{
					Destroy(Hair_rb[i]);
				}
			}
			this.gameObject.GetComponent<HairIsNotKinematicAnymore>().enabled = false;
		}	
	}
}
