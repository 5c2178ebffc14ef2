/*
 * Checks whether the mask sits on this trigger when the current mission needs it. The trigger
 * blinks green while the mask is on, and red while a required mask is missing.
 */
using UnityEngine;

public class MaskConnection : MonoBehaviour {


	public GameObject mask;
	public gMission gm;
	public MissionController mc;
	public Renderer mr;
	public GameObject Head;
	private bool MaskRequired;
	private bool MaskIsOn;

	void Start () 
	{
		// Mission index is levelCurrent minus one, so the default level 1 uses mission 0.
		gm = mc.mission[PlayerPrefs.GetInt("levelCurrent",1) -1].GetComponent<gMission>();
		if (gm.MaskRequired == true)
		{
			MaskRequired = true;
		} else {
			// When no mask is needed, the mask is frozen in place here and the eyes close from the
			// start.
			mask.GetComponent<Rigidbody>().isKinematic = true;
			mask.transform.position = this.transform.position; 
			Head.GetComponent<HeadBehaviour>().CloseYourEyes = true;
		}
		mr.material.color = Color.white;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == mask)
		{
			MaskIsOn = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject == mask)
		{
			MaskIsOn = false;
		}
	}

	void Update()
	{
		if (MaskRequired == true)
		{
			if (MaskIsOn == true)
			{
				gm.MaskIsOn = true;
				// The fade direction flips each second. Time.time % 1 is the fraction of the current
				// second.
				if (Time.time % 2 >= 1)
				{
					// At Time.time 1.25, 1.25 % 2 is at least 1, so the color is 25% of the way
					// from white to green.
					mr.material.color = Color.Lerp (Color.white, Color.green, Time.time % 1);
					
				}
				else
				{
					mr.material.color = Color.Lerp (Color.green, Color.white, Time.time % 1);
				}
				// The mask is pinned kinematic onto this point each frame, and the head keeps its
				// eyes closed.
				mask.GetComponent<Rigidbody>().isKinematic = true;
				mask.transform.position = this.transform.position;
				Head.GetComponent<HeadBehaviour>().CloseYourEyes = true;
			}
			else
			{
				gm.MaskIsOn = false;
				if (Time.time % 2 >= 1)
				{
					mr.material.color = Color.Lerp (Color.white, Color.red, Time.time % 1);
					
				}
				else
				{
					mr.material.color = Color.Lerp (Color.red, Color.white, Time.time % 1);
				}
			}
		}
	}
}
