/*
 * Makes this renderer mirror the emission color of a Reference object, but only if that object is
 * a correct organ, wrong organ or anaesthetic target of the current mission.
 */
using UnityEngine;

public class MaterialColorCopier : MonoBehaviour {

	public GameObject Reference;

	private Renderer referenceRenderer;
	private Renderer MyRenderer;
	private bool isMissionObject;

	void Start () 
	{
		// Objects outside all three mission lists keep isMissionObject false and never copy
		// anything.
		if (MissionController.Instance.currentMission.CorrectOrgans.Contains(Reference) || 
		    MissionController.Instance.currentMission.WrongOrgans.Contains(Reference) ||
		    MissionController.Instance.currentMission.AnaesteticTarget.Contains(Reference))
		{
			isMissionObject = true;
			referenceRenderer = Reference.GetComponent<Renderer>();
			referenceRenderer.material.EnableKeyword("_EMISSION");
		}
		MyRenderer = this.GetComponent<Renderer>();
	}
	
	void Update () 
	{
		if (isMissionObject)
		{
			// Copied every frame, so any emission changes on the reference show here one frame
			// later at most.
			MyRenderer.material.SetColor("_EmissionColor", referenceRenderer.material.GetColor("_EmissionColor"));
		}

	}
}
