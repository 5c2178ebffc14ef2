/*
 * Swaps eye textures on the head: a blink cycle while the patient is fine, eyes kept closed on low
 * blood or on request, and 50 blood lost per instrument hit.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class HeadBehaviour : MonoBehaviour {

	public Texture EyesOpen;
	public Texture EyesClose;
	public GameManager gm;
	public Renderer mr;
	public bool CloseYourEyes;
	private bool LowBlood;
	
	private bool blink;
	private float blinkTimer;
	private float blinkInterval;

	// Use this for initialization
	void Start () {
		mr = this.GetComponent<MeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// && binds before ||. Either condition latches LowBlood, so once CloseYourEyes is set the
		// blinking below also stops for good.
		if (gm.bloodLevel < 1500 && LowBlood == false || CloseYourEyes == true)
		{
			LowBlood = true;
			mr.material.mainTexture = EyesClose;
		}

		if (LowBlood == false && CloseYourEyes == false)
		{
			//моргание
			if (blink == false)
			{
				// Eyes stay open for 5 to 12 seconds and close for 0.5 to 1 second.
				if (blinkInterval < Time.time)
				{
					blink = true;
					mr.material.mainTexture = EyesClose;
					blinkTimer = Time.time + Random.Range(0.5f, 1.0f);
				}
			}
			else
			{
				if (blinkTimer < Time.time)
				{
					blink = false;
					mr.material.mainTexture = EyesOpen;
					blinkInterval = Time.time + Random.Range(5f, 12f);
				}
			}
		}
	}

	void OnCollisionEnter(Collision other)
	{
		// Each new contact from an object tagged inst costs 50 blood.
		if (other.gameObject.tag == "inst")
		{
			//колайдер всегда на месте ибо это часть черепа

			gm.bloodLevel -= 50f;
		}
	}
}
