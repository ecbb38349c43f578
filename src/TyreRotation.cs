using UnityEngine;

/// <summary>
/// Spins the object about X at 180 degrees per second, frame-rate independent.
/// </summary>
public class TyreRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Rotate(new Vector3(180, 0, 0)*Time.deltaTime);
	}
}
