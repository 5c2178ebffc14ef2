using UnityEngine;

/// <summary>
/// Faces the camera every frame, then spins about its own forward axis at one degree per second.
/// </summary>
public class CrossRotating : MonoBehaviour {
	private Transform Target;
	// Use this for initialization
	void Start () {
		//наидем камеру
		Target = Camera.main.transform;
	}
	
	// Update is called once per frame
	void Update () {
		//смотреть на камеру 
		transform.LookAt(Target);
		//крутиться вокруг ее локальной оси  
		transform.Rotate (Vector3.forward * Time.deltaTime, Space.Self);
	}
}
