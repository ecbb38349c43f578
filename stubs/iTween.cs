// Stand-in for iTween, the outside tweening script: a small working replacement with only MoveTo
// along x, easeOutQuad and oncomplete. There are no parents here, so "isLocal" changes nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutQuad }

	float from, to, time, elapsed;
	string oncomplete;
	GameObject oncompletetarget;

	/// <summary>A Hashtable of the key and value pairs given in turn.</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	/// <summary>Moves the object's x to "x" over "time" seconds, then sends "oncomplete" to "oncompletetarget".</summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position.x;
		tween.to = (float)args["x"];
		tween.time = (float)args["time"];
		tween.oncomplete = (string)args["oncomplete"];
		tween.oncompletetarget = (GameObject)args["oncompletetarget"];
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / time, 1);
		Vector3 position = transform.position;
		transform.position = new Vector3(from + (to - from) * t * (2 - t), position.y, position.z);
		if (t == 1) {
			enabled = false;
			oncompletetarget.SendMessage(oncomplete);
		}
	}
}
