/*
 * Each frame copies the target and distance into the SmoothFollow and MouseOrbit components on
 * this object. Pressing C cycles through three modes: follow only, orbit only, or neither script
 * enabled.
 */
using UnityEngine;

public class CamManager : MonoBehaviour {
	SmoothFollow cameraScript;
	MouseOrbit orbitScript;
	public int cameraChangeCount;
	public GameObject target;
	public float dist = 10;
	void Start () {
		cameraScript = GetComponent<SmoothFollow>();
		orbitScript = GetComponent<MouseOrbit>();
		
		
	}
	
	void Update () {
		cameraScript.target = target.transform;
		cameraScript.distance = dist;
		// The follow height is a third of the distance, so a dist of 10 gives about 3.33.
		cameraScript.height = dist/3;
		orbitScript.target = target.transform;
		orbitScript.distance = dist;
		if(Input.GetKeyDown(KeyCode.C)){
			cameraChangeCount++;
			if(cameraChangeCount==3){
				cameraChangeCount = 0;
			}			
		}
		switch (cameraChangeCount) {
		case 0:
			orbitScript.enabled = false;
			cameraScript.enabled = true;
			break;
		case 1:
			orbitScript.enabled = true;
			cameraScript.enabled = false;
			break;
		case 2:
			orbitScript.enabled = false;
			cameraScript.enabled = false;
			break;
		}
	}
}
