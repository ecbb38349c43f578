/*
 * A lazily created singleton that is not a MonoBehaviour and holds shared game state: the level
 * and mode numbers, dialog and timer flags, the countdown minutes, seconds and hundredths, and
 * references to scene objects. Other scripts read and write its public fields directly through
 * Instance.
 */
using UnityEngine;

public class GameManager {
	private static GameManager instance;

	public bool b_IsFirstTime;
	public bool b_HeadLightStatus;
	
	public bool b_GearBoxFlag1;
	public bool b_GearBoxFlag2;
	public bool b_IsDialogOpened;
	public bool b_IsMenuDialogOpened;
	public bool b_IsTimeEnable,b_IsGameOver;
	public bool b_IsDialogEnabled;
	/// <summary>
	/// Both values start at 1, which ArrowHandler treats as the mode that points the arrow at
	/// Level1.
	/// </summary>
	public int i_CurrentLevel = 1;
	public int i_GameMode = 1;
	public int i_AcceleratorValue;
	
	public float f_Munites;
	public float f_Seconds;
	public float f_Miliseconds;
	
	public GameObject go_SpeedText;

	public GameObject go_Level1;
	public GameObject go_Level2;
	public GameObject go_Level3;
	public GameObject go_Level4;
	public GameObject go_Level5;
	public GameObject go_Level6;
	public GameObject go_Level7;
	public GameObject go_Level8;
	public GameObject go_Level9;
	public GameObject go_Level10;
	public GameObject go_Mission ,go_MissionImage;
	public GameObject go_MainCamera ,go_Timer;
	
	public GameObject go_Level1Camera;
	public GameObject go_Level2Camera;
	public GameObject go_Level3Camera;
	public GameObject go_Level4Camera;
	public GameObject go_Level5Camera;
	public GameObject go_Level6Camera;
	public GameObject go_Level7Camera;
	
	public GameObject go_Tk2DCamera;
	
	
	public int bus_Number;
	public float f_Timer;
	
	public bool onetime = true;
		
	/// <summary>
	/// The private constructor makes Instance the only way to get an object, so every caller shares
	/// the same one.
	/// </summary>
	private GameManager()
	{

	}
	
	public static GameManager Instance
	{
		get
		{
			//This is the first time it's being used,
			//so create it
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
