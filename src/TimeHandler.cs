using UnityEngine;
using tk2dRuntime.TileMap;

/// <summary>
/// Counts the shared GameManager timer down and shows it as minutes:seconds:hundredths.
/// </summary>
public class TimeHandler : MonoBehaviour {

	public tk2dTextMesh timer;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.Instance.b_IsTimeEnable && !GameManager.Instance.b_IsGameOver)
		{
			// When the hundredths run out, borrow one second, or a minute when seconds are also 0,
			// keeping the overshoot below 0.
			if(GameManager.Instance.f_Miliseconds <= 0)
			{
				if(GameManager.Instance.f_Seconds <= 0)
				{
					GameManager.Instance.f_Munites--;
					GameManager.Instance.f_Seconds = 59;
				}
				else if (GameManager.Instance.f_Seconds >= 0)
				{
					GameManager.Instance.f_Seconds--;
				}
				GameManager.Instance.f_Miliseconds += 100;	
			}
			// Time.deltaTime*100 turns real seconds into hundredths.
			GameManager.Instance.f_Miliseconds -= Time.deltaTime*100;
			
			// Ends the game once all three parts fall below 1, and stops further counting.
			if((GameManager.Instance.f_Munites < 1) && (GameManager.Instance.f_Seconds < 1) && (GameManager.Instance.f_Miliseconds < 1))
			{
				GameManager.Instance.b_IsGameOver = true;
				GameManager.Instance.b_IsTimeEnable = false;
      	    }
       
			timer.text = string.Format("{0}:{1}:{2}",GameManager.Instance.f_Munites,GameManager.Instance.f_Seconds,(int)GameManager.Instance.f_Miliseconds);
		}
	}
}
