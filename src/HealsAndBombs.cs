/*
 * Trigger pickups that change GameManager.bloodLevel; the GameManager is found by its object name
 * "GameManager".
 */
using UnityEngine;

public class HealsAndBombs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "HealthPack") 
		{
			// The HealthPack is blackened and untagged, so it heals only once.
			GameObject.Find ("GameManager").GetComponent<GameManager> ().bloodLevel += 1000.0f;
			other.GetComponent<Renderer> ().material.color = Color.black;
			other.tag = "Untagged";
		} 
		else if (other.tag == "HealthMini") 
		{
			GameObject.Find ("GameManager").GetComponent<GameManager> ().bloodLevel += 500.0f;
			other.gameObject.SetActive (false);
		}
	}

	void OnTriggerStay(Collider other)
	{
		// Checked on stay, so a bomb already inside still fires; untagging limits it to one 3000
		// loss.
		if (other.tag == "BurgerBomb") 
		{
			GameObject.Find ("GameManager").GetComponent<GameManager> ().bloodLevel -= 3000.0f;
			other.tag = "Untagged";
		}
	}
}
