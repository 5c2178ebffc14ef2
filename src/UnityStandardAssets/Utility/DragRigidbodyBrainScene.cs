using UnityEngine;

namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// The brain scene's drag: finger 0 picks a non-kinematic body on layer 0 and moves it along its ray at the
	/// distance where it was hit.
	/// </summary>
	public class DragRigidbodyBrainScene : MonoBehaviour
	{
		public GameObject touchObj;
		private float distance;

		private void Update()
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId != 0)
					continue;
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				if (touch.phase == TouchPhase.Began && Physics.Raycast(ray.origin, ray.direction, out hit, 100f, 1 << 0))
				{
					Rigidbody rb = hit.collider.GetComponent<Rigidbody>();
					if (rb != null && !rb.isKinematic)
					{
						touchObj = hit.collider.gameObject;
						distance = hit.distance;
					}
				}
				if (touch.phase == TouchPhase.Moved && touchObj != null)
				{
					touchObj.GetComponent<Rigidbody>().position = ray.origin + ray.direction * distance;
				}
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					touchObj = null;
				}
			}
		}
	}
}
