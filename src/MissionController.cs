using UnityEngine;

/// <summary>
/// Holds one mission object a level and picks the current level's mission.
/// </summary>
public class MissionController : MonoBehaviour
{
	public GameObject[] mission;
	public gMission currentMission;

	#region Singleton
	private static MissionController instance;

	public static MissionController Instance {
		get {
			if (instance == null)
				instance = FindObjectOfType<MissionController>();
			return instance;
		}
	}
	#endregion

	void Awake()
	{
		// levelCurrent is 1-based, as in MaskConnection.
		currentMission = mission[PlayerPrefs.GetInt("levelCurrent",1) -1].GetComponent<gMission>();
	}
}
