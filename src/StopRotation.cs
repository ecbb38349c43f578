using UnityEngine;

/// <summary>
/// Spins the object about Y at 180 degrees per second, frame-rate independent.
/// </summary>
public class StopRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Rotate(new Vector3(0, 180, 0)*Time.deltaTime);
	}
}
