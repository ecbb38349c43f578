/*
 * Sets up the free driving scene on start and runs its pause dialog. Start always disables the
 * SUV's ArrowHandler. When game mode is 2 and bus number is 1 to 4, it also enables Camera,
 * recolours the SUV body, hides MyArrow and sets the RCC camera to distance 10 and height 3. Any
 * other value disables only the arrow handler. PauseBtnUp slides PauseDialog in, turns Camera off
 * and shows an interstitial ad, and resume slides the dialog back out.
 */
using UnityEngine;
using UnityEngine.UI;
    
public class Freemode: MonoBehaviour
{
	private GameController game_Cont;
	
	public void PauseBtnUp()
	{
		// Tweens PauseDialog to local x 0 over 0.3 s, and when the tween ends iTween invokes
		// EnableTimeScale on this GameObject.
		iTween.MoveTo(GameObject.Find("PauseDialog"),iTween.Hash("x",0f,"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"isLocal",true,"oncomplete","EnableTimeScale","oncompletetarget",this.gameObject));
		GameObject.Find("Camera").GetComponent<Camera>().enabled =false;
		AdsController.ShowAdmobInterstitial();		
	}

	private void Update(){
	}
	private void Start()
	{
		// This is looked up on this same GameObject and is null if no GameController is attached.
		game_Cont = (GameController)GetComponent(typeof(GameController));
		Debug.Log ("Free mode >>" + GameManager.Instance.i_GameMode);

		// This runs before the branches, so the arrow handler is off for every bus number and
		// mode.
		GameObject.Find ("SUV").GetComponent<ArrowHandler>().enabled = false;
		if(GameManager.Instance.bus_Number == 1 && GameManager.Instance.i_GameMode == 2){
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			// Reading materials gives this renderer its own material instances, so the colour
			// change does not alter the shared asset.
			GameObject.Find ("SUV_exterior001").GetComponent<MeshRenderer>().materials[0].color = Color.red;
			GameObject.Find ("SUV").GetComponent<ArrowHandler>().enabled = false;
			GameObject.Find("MyArrow").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().distance= 10;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().height = 3;
		}else if(GameManager.Instance.bus_Number == 2 && GameManager.Instance.i_GameMode == 2){
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			GameObject.Find ("SUV_exterior001").GetComponent<MeshRenderer>().materials[0].color = Color.blue;
			GameObject.Find ("SUV").GetComponent<ArrowHandler>().enabled = false;
			GameObject.Find("MyArrow").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().distance= 10;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().height = 3;
		}else if(GameManager.Instance.bus_Number == 3 && GameManager.Instance.i_GameMode == 2){
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			// This is an RGB colour of 1, 0.843, 0, with alpha defaulting to 1.
			GameObject.Find ("SUV_exterior001").GetComponent<MeshRenderer>().materials[0].color = new Color(1, 0.843f, 0); 
			GameObject.Find ("SUV").GetComponent<ArrowHandler>().enabled = false;
			GameObject.Find("MyArrow").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().distance= 10;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().height = 3;
		}else if(GameManager.Instance.bus_Number == 4 && GameManager.Instance.i_GameMode == 2){
			GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
			GameObject.Find ("SUV_exterior001").GetComponent<MeshRenderer>().materials[0].color = Color.white;
			GameObject.Find ("SUV").GetComponent<ArrowHandler>().enabled = false;
			GameObject.Find("MyArrow").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().distance= 10;
			GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().height = 3;
		}
	
	}

	private void resume()
	{
		// Mirrors PauseBtnUp by sliding the dialog back to local x 8 and re-enabling Camera.
		iTween.MoveTo(GameObject.Find("PauseDialog"),iTween.Hash("x",8f,"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"isLocal",true,"oncomplete","EnableTimeScale","oncompletetarget",this.gameObject));
		GameObject.Find("Camera").GetComponent<Camera>().enabled =true;
	}

	private void main_menu()
	{
		// Loads build scene index 0 through the older LoadLevel API.
		Application.LoadLevel(0);
	}
}
