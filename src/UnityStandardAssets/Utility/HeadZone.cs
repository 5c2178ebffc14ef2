using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Utility
{
    public class HeadZone : MonoBehaviour
    {
		//если объект прилетает в зону, он поднимается к центру зоны и гасится его движение
    	//чья это зона
    	public DragRigidbodyBrainScene dragger;

		/// <summary>
		/// Within 5 units of this zone, a dragged "mashinka" or "inst" is lifted at 12 units/s
		/// until y reaches 4.25 or 4.15, and its motion is zeroed every physics step. touchObj must
		/// carry a Rigidbody.
		/// </summary>
		private void FixedUpdate()
		{
			if (dragger.touchObj != null)
			{
				float mag = (dragger.touchObj.transform.position - transform.position).magnitude;
					
				if (mag < 5f)
				{
					Rigidbody rb = dragger.touchObj.GetComponent<Rigidbody>();
					
					if (rb.tag == "mashinka")	//который драггит
					{
						if (rb.position.y < 0.5f + 3.75f)
						{
							rb.position += new Vector3(0, 12 * Time.deltaTime, 0);
						}

						rb.velocity = Vector3.zero;
						rb.angularVelocity = Vector3.zero;
					}
					
					if (rb.tag == "inst")	//который драггит
					{
						if (rb.position.y < 0.4f + 3.75f)
						{
							rb.position += new Vector3(0, 12 * Time.deltaTime, 0);
						}

						rb.velocity = Vector3.zero;
						rb.angularVelocity = Vector3.zero;
					}
				}
			}
		}
    }
}
