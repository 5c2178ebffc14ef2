/*
 * Runs one timed level. Play starts frozen until StartGameIsPlay restores time; after that blood
 * drains and the clock counts once per second. The level ends in Lose when blood reaches zero, or
 * in Win, which turns the remaining blood into stars and money and saves progress to PlayerPrefs.
 * Start also spawns items stored in PlayerPrefs, and other scripts change bloodLevel directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.ImageEffects;

public class GameManager : MonoBehaviour 
{
	public int CurrentScene;
	#region Singleton
	private static GameManager instance;
	
	/// <summary>
	/// Returns the cached instance, else the first GameManager found in the scene, else a
	/// GameManager added to a new GameObject, whose public references are then unset.
	/// </summary>
	public static GameManager Instance {
		get {
			if (instance == null)
			{
				instance = FindObjectOfType<GameManager>();
				if (instance == null)
				{
					GameObject container = new GameObject("GameManager");
					instance = container.AddComponent<GameManager>();
				}
			}
			
			return instance;
		}
	}
	#endregion

	void Awake()
	{
		// Needs an active GameObject named missionController with a MissionController component;
		// otherwise the GetComponent call throws.
		mc = GameObject.Find("missionController").GetComponent<MissionController>();
	}

	#region GameData
	public bool gameIsFinish;
	public int gameResult;
	public int gameTime;
	public float bloodLevel;
	public float bloodLevelDelta;
	public Text gameTimeText;
	public Text bloodLevelText;
	public Text bloodLevelDeltaText;
	private float bloodT;
	private float timeT;
	public bool gameIsPlay;
	public int StartBloodLevel;
	#endregion

	#region UI
	public GameObject panelWin;
	public GameObject panelLose;
	public GameObject panelPause;
	public GameObject panelGame;

	public GameObject[] WinStars;
	public Text WinTimeText;

	private Grayscale graycomp;

	//MissionController & Mission class
	private MissionController mc;

	private bool GravityControl;
	private float GravityTimer;

	#endregion

	//Strong Gravity
	private bool StrongGravity;
	public Camera cam;
	//Gravity text
	public GameObject GravityText;
	//Text, with record
	public Text RecordText;
	public Text RewardMoneyText;

	//Object Spawning
	public Transform[] SpawnPoints;
	public GameObject[] ObjectsToSpawn;
	//Blood stains at pos
	public GameObject BloodSplat;
	private float BloodTimer;

	#region Manage + Start/Update

	void Start () 
	{
		PlayerPrefs.SetInt("SceneNumber", CurrentScene);
		// Base blood is fixed at 5000 here, and each stored syringe adds 500, so two give 6000.
		// The syringe count is then zeroed, so they are spent only once.
		StartBloodLevel = 5000;
		SpawnBuyedObjects();
		bloodLevel = StartBloodLevel + PlayerPrefs.GetInt("syringes") * 500;
		PlayerPrefs.SetInt("syringes", 0);

		bloodLevelText.text = ((int)bloodLevel) + " ml";

		bloodLevelDelta = 1f;
		bloodLevelDeltaText.text = "-" + ((int)bloodLevelDelta) + " ml/sec";

		bloodT = 1;
		timeT = 1;
		// Both timers run on Time.deltaTime, which is zero at timeScale 0, so nothing drains or
		// counts until StartGameIsPlay or SetPause(false) sets it back to 1.
		Time.timeScale = 0;

		gameTime = 0;
		gameIsPlay = true;
		// Builds MM:SS digit by digit. For 125 seconds the parts are 0, 2, ":", 0 and 5, giving
		// 02:05.
		gameTimeText.text = "Time: " + (gameTime / 600) + ((gameTime / 60) % 10) + ":" + ((gameTime % 60) / 10) + (gameTime % 10);

		int levelNum = PlayerPrefs.GetInt("levelCurrent");
		// 10000 marks a level with no stored best time.
		int levelTimeBest = PlayerPrefs.GetInt("lvlTimeBest" + levelNum, 10000);
		if (levelTimeBest != 10000)
			RecordText.text = "Best Time: " + (levelTimeBest / 600) + ((levelTimeBest / 60) % 10) + ":" + ((levelTimeBest % 60) / 10) + (levelTimeBest % 10);
		else
			RecordText.text = "Best Time: N/A";
	}

	void Update () 
	{
		BloodTimer -= Time.deltaTime;

		// Pressing Y wins the level at once.
		if (Input.GetKeyDown(KeyCode.Y))
		{
			Win();
		}

		if (gameIsPlay)
		{
			UpdateBlood();
			UpdateTime();
		}
	}

	#endregion

	public void MakeTheBlood(Vector3 pos)
	{
		// BloodTimer counts down in Update, so a splat appears at most once every 2 seconds, and
		// each splat is removed after 5 seconds.
		if (BloodTimer < 0)
		{
			GameObject splat = (GameObject)Instantiate(BloodSplat, pos, Quaternion.identity);
			Destroy(splat, 5.0f);
			BloodTimer = 2f;
		}
	}

	public void SpawnBuyedObjects()
	{
		// Five slots, keyed takenitem_id=0 to 4. A stored value below 100 is an index into
		// ObjectsToSpawn, and that existing object is activated and moved to the slot's spawn
		// point.
		for (int i = 0; i < 5; i++)
		{	
			int objectSpawnedInSlot = PlayerPrefs.GetInt("takenitem_id=" + i);
			if ( objectSpawnedInSlot < 100)
			{		
				ObjectsToSpawn[objectSpawnedInSlot].SetActive(true);
				ObjectsToSpawn[objectSpawnedInSlot].GetComponent<Rigidbody>().position = SpawnPoints[i].position;
			}
		}
		//random weapon
		int randomWeaponSpawnedInSlot = PlayerPrefs.GetInt("randomweapon", 200);
		// 200 means no random weapon. Unlike slot items, this one is cloned, placed at the sixth
		// spawn point and given the template's world scale. The key is then reset so the weapon
		// spawns only once.
		if (randomWeaponSpawnedInSlot < 100)
		{
			GameObject toSpawn = ObjectsToSpawn[randomWeaponSpawnedInSlot];
			GameObject tempObj = (GameObject)Instantiate(toSpawn, SpawnPoints[5].position, Quaternion.identity);
			tempObj.SetActive(true);
			tempObj.transform.localScale = toSpawn.transform.lossyScale;
			PlayerPrefs.SetInt("randomweapon", 200);
		}
	}

	public void StartGameIsPlay()
	{
		gameIsPlay = true;
		Time.timeScale = 1;
	}

	#region Zooming
	public void ZoomIn()
	{
		// Field of view moves in steps of 10 between 30 and 60. Each step also shifts the camera
		// 0.5 along z and tilts it 5 degrees. At the limit only the value is pinned.
		if (cam.fieldOfView > 30)
		{
			cam.transform.position += new Vector3(0, 0, 0.5f);
			cam.transform.Rotate(new Vector3(5, 0, 0));
			cam.fieldOfView -= 10;
		}
		else
		{
			cam.fieldOfView = 30;
		}
	}

	public void ZoomOut()
	{
		// Mirror of ZoomIn: widens by 10 up to 60, moving back and tilting the other way.
		if (cam.fieldOfView < 60)
		{
			cam.transform.position += new Vector3(0, 0, -0.5f);
			cam.transform.Rotate(new Vector3(-5, 0, 0));
			cam.fieldOfView += 10;
		}
		else
		{
			cam.fieldOfView = 60;
		}
	}
	#endregion

	#region Updated methods
	private void UpdateTime()
	{
		// Ticks once per second of scaled time. Any overshoot past zero is dropped when timeT
		// resets to 1.
		timeT -=Time.deltaTime;

		if (timeT < 0)
		{
			timeT = 1;
			gameTime++;

			gameTimeText.text = "Time: " + (gameTime / 600) + ((gameTime / 60) % 10) + ":" + ((gameTime % 60) / 10) + (gameTime % 10);
		}
	}

	private void UpdateBlood()
	{
		bloodT -= Time.deltaTime;

		if (bloodT < 0)
		{
			bloodT = 1;
			// bloodLevelDelta is the amount lost per one-second tick. At zero or below, Lose runs
			// and the level is clamped to 0.
			bloodLevel -= bloodLevelDelta;

			if (gameIsFinish == false)
			{
				if (bloodLevel <= 0) 
				{
					gameIsFinish = false;
					Lose();
					bloodLevel = 0;
				}
			}

			bloodLevelText.text = ((int)bloodLevel) + "ml";
		}
	}
	#endregion

	#region Mission methods
	public void ChangeBloodLevelDelta (float val)
	{
		// Deltas accumulate. The label truncates, so 2.7 shows as -2 ml/sec.
		bloodLevelDelta += val;
		bloodLevelDeltaText.text = "-" + ((int)bloodLevelDelta) + " ml/sec";
	}
	#endregion

	#region Level Methods

	public void NextLevel()
	{
		int currentLevel = PlayerPrefs.GetInt("levelCurrent");
		// After level 10 the menu loads. Otherwise the next level number is stored and the same
		// scene reloads to play it.
		if (currentLevel >= 10)
		{
			LoadMenu();
		} else {
		PlayerPrefs.SetInt("levelCurrent", currentLevel + 1);
		Application.LoadLevel(CurrentScene);
		}
	}

	public void Lose()
	{
		// gameIsFinish keeps the end sequence from running twice, and Win checks the same flag.
		if (gameIsFinish == false)
		{
			gameIsFinish = true;
		
			panelLose.SetActive(true);
			panelGame.SetActive(false);

			// Each named object must exist and be active, because GameObject.Find returns only
			// active objects and a miss throws here.
			GameObject.Find("sndDeath").GetComponent<AudioSource>().Play();
			GameObject.Find("ambient_hospital").SetActive(false);
			GameObject.Find("breath").SetActive(false);
			GameObject.Find("monster_near").SetActive(false);
		}
	}

	private IEnumerator GrayS()
	{
		float i = 1f;
		while (i > 0f)
		{
			yield return new WaitForSeconds(0.2f);
			i -= 0.025f;
		}
	}

	public void CloseLvl(int star)
	{
		//final result is number of stars and reward money
		
		int levelNum = PlayerPrefs.GetInt("levelCurrent");

		// Only a better star count is saved.
		if (PlayerPrefs.GetInt("lvlStar_id=" + levelNum) < star)
		{
			PlayerPrefs.SetInt("lvlStar_id=" + levelNum, star);
		}

		// Unlocks the next level by writing 0 stars when it holds fewer than one.
		if (PlayerPrefs.GetInt("lvlStar_id=" + (levelNum + 1)) < 1)
		{
			PlayerPrefs.SetInt("lvlStar_id=" + (levelNum + 1), 0);
		}

		// A lower time is better. An unset record reads as 100000, so a first finish is saved.
		if (gameTime < PlayerPrefs.GetInt("lvlTimeBest" + levelNum, 100000))
		{
			PlayerPrefs.SetInt("lvlTimeBest" + levelNum, gameTime);
		}

		if (star > 0)
		{
			//rewards for lvl up
			if (levelNum == 10)
			{
				//get carter brain
				PlayerPrefs.SetInt("haveitem_id=4", 1);
			}
			if (levelNum == 20)
			{
				//get sandler muscle
				PlayerPrefs.SetInt("haveitem_id=8", 1);
			}
			if (levelNum == 30)
			{
				//get powell eyes
				PlayerPrefs.SetInt("haveitem_id=12", 1);
			}
		}
	}

	public void Win()
	{
		int totalMoney = PlayerPrefs.GetInt("money");
		int rewardMoney = 0;
		if (gameIsFinish == false)
		{
			// With StartBloodLevel at 5000, blood above 4000 gives three stars, above 2000 two and
			// above 0 one. Money scales with the level. At level 3, three stars pay 125 + 375 =
			// 500, two stars pay 5 × round(250 / 5) = 250, and one star pays 25 + 75 = 100.
			if (bloodLevel > StartBloodLevel * 0.8f)
			{
				CloseLvl(3);
				WinStars[0].SetActive(true);
			 	WinStars[1].SetActive(true);
				WinStars[2].SetActive(true);
				rewardMoney = 125 + 125 * PlayerPrefs.GetInt("levelCurrent");
				PlayerPrefs.SetInt("money", totalMoney + rewardMoney);
			} 
			else if (bloodLevel > StartBloodLevel * 0.4f)
			{
				CloseLvl(2);
				WinStars[0].SetActive(true);
				WinStars[1].SetActive(true);
				rewardMoney = 5 * Mathf.RoundToInt((62.5f + 62.5f * PlayerPrefs.GetInt("levelCurrent")) / 5.0f);
				PlayerPrefs.SetInt("money", totalMoney + rewardMoney);
			} 
			else if (bloodLevel > 0)
			{
				CloseLvl(1);
				WinStars[0].SetActive(true);
				rewardMoney = 25 + 25 * PlayerPrefs.GetInt("levelCurrent");
				PlayerPrefs.SetInt("money", totalMoney + rewardMoney);
			}
			else
			{
				CloseLvl(0);
			}

			RewardMoneyText.text = rewardMoney.ToString();
			WinTimeText.text = gameTimeText.text;
			gameIsFinish = true;		

			panelWin.SetActive(true);
			panelGame.SetActive(false);
			Debug.Log("win!");
		}
	}

	//to pause
	public void SetPause(bool on)
	{
		// Pausing clears gameIsPlay, which stops the blood and time updates, and also freezes
		// Time.timeScale.
		gameIsPlay = !on;
		Debug.Log("pause change");
		if (on)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}

	public void Restart()
	{
		// Time.timeScale is global and stays as set across scene loads, so each load first
		// restores it after a possible pause.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void LoadMenu()
	{
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	public void LoadShop(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt("showshop", 1);
		Application.LoadLevel(0);
	}
	#endregion
}
