/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class CamsHandler : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
}
