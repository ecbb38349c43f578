/*
 * Every frame in game mode 1, turns the scene object named Arrow to face the object named after
 * the current level, Level1 to Level10. Both values come from the GameManager singleton. Any other
 * mode, or a level number outside 1 to 10, leaves the arrow as it is.
 */
using UnityEngine;

public class ArrowHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(GameManager.Instance.i_GameMode == 1){
			switch (GameManager.Instance.i_CurrentLevel) 
			{
			case 1:
				Debug.Log("level1 Objective");
				// GameObject.Find returns null when no active object has the given name, so the
				// Arrow object and the current level's target must exist and be active in the
				// scene.
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level1").transform);
				break;
			case 2:
				
				Debug.Log("level2 Objective");
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level2").transform);
				break;
			case 3:
				Debug.Log("level3 Objective");
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level3").transform);
				break;
			case 4:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level4").transform);
				break;
			case 5:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level5").transform);
				break;
			case 6:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level6").transform);
				break;
			case 7:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level7").transform);
				break;
			case 8:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level8").transform);
				break;
			case 9:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level9").transform);
				break;
			case 10:
				GameObject.Find("Arrow").transform.LookAt(GameObject.Find("Level10").transform);
				break;
			default:
				break;
			}
		}
	}
}
