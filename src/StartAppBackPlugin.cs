using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {


	void Start () {
		//loadAd at Start
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		
		// On Android the Escape key corresponds to the back button.
		if (Input.GetKeyUp(KeyCode.Escape)){
		//If back is pressed , try to ShowAd and catch the return value (true or false) to show our ExitDialog or not
			if (!StartApp.StartAppWrapper.onBackPressed(this.gameObject.name)){
				// Quit only when the wrapper returns false, meaning no exit ad was shown.
				exit();
			}
		}
	}
	
	

	void exit(){
		Application.Quit();

	}
}
