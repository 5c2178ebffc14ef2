/*
 * Each frame passes this renderer and target color to the current mission's Colorize.
 */
using UnityEngine;

public class IntestineColorization : MonoBehaviour {

	public Renderer Rend;
	public Color TargetColor;

	gMission gmission;

	void Start () 
	{
		gmission = MissionController.Instance.currentMission;
	}

	void Update ()
	{
		gmission.Colorize(Rend, TargetColor);


	}
}
