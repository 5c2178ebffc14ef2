using UnityEngine;

/// <summary>
/// Lets go of an organ: near enough to its place, it is set there and made kinematic, so no finger picks it up again.
/// </summary>
public class OrganAutoPlacer : MonoBehaviour
{
	public Transform Place;
	public float Distance;

	public void TouchRelease()
	{
		if ((transform.position - Place.position).magnitude < Distance)
		{
			Rigidbody rb = GetComponent<Rigidbody>();
			rb.position = Place.position;
			rb.rotation = Place.rotation;
			rb.isKinematic = true;
		}
	}
}
