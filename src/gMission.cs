using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One level's mission: its organs, its anaesthesia target and whether the mask is needed.
/// </summary>
public class gMission : MonoBehaviour
{
	public bool MaskRequired;
	public bool MaskIsOn;

	public List<GameObject> CorrectOrgans = new List<GameObject>();
	public List<GameObject> WrongOrgans = new List<GameObject>();
	public List<GameObject> AnaesteticTarget = new List<GameObject>();

	/// <summary>
	/// Each call moves the renderer's colour toward color by Time.deltaTime, so it fades over frames.
	/// </summary>
	public void Colorize(Renderer rend, Color color)
	{
		rend.material.color = Color.Lerp(rend.material.color, color, Time.deltaTime);
	}
}
