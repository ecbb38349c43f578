// Stand-ins for the outside camera scripts SmoothFollow, MouseOrbit and the RCC car camera: they
// only hold the settings the scripts in src/ give them, and move no camera.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance, height;
}

public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance;
}

public class RCCCarCamera : MonoBehaviour {
	public float distance, height;
}
