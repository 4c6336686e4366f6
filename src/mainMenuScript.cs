/*
 * Draws the main menu and manages social sign-in. Start tries automatic sign-in while the saved
 * socialSignIn flag is 0. Both callbacks set that flag, and on success they also set
 * GameVars.isLoggedIn, which OnGUI reads to offer either a sign-in or a leaderboard button.
 */
using UnityEngine;

[System.Serializable]
public class mainMenuScript : MonoBehaviour {
	public Texture2D mainTexture;
	public Texture2D startGameBtn;
	public Texture2D rateGameBtn;
	public Texture2D signInBtn;
	public Texture2D leaderBoardBtn;
	private Vector3 scale;
	public float originalWidth;
	public float originalHeight;
	public GUIStyle gui;
	
	public mainMenuScript() {
		originalWidth = 1280f;
		originalHeight = 800f;
	}
	
	public virtual void Start() {
		// GetInt yields 0 for a missing key, so the first launch tries to sign in, and a failure
		// stores 1 so later launches skip the attempt.
		if (PlayerPrefs.GetInt("socialSignIn") == 0) Social.localUser.Authenticate(OnAutoFirstTime);
	}
	
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainTexture);
		// Buttons are laid out for 1280x800, so on a 1920x1200 screen both factors are 1.5.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		// The right edge at 620 and the rate button at 660 leave a gap centred on x 640.
		if (GUI.Button(new Rect((640-startGameBtn.width-20), 635, startGameBtn.width, startGameBtn.height), startGameBtn, gui)) {
			Application.LoadLevel("levelSelect");
		}
		if (GUI.Button(new Rect(660, 635, rateGameBtn.width, rateGameBtn.height), rateGameBtn, gui)) {
			Application.OpenURL("market://details?id=" + "YOUR_APP_PACKAGE_ID");
		}
		if (GameVars.isLoggedIn == false) {
			if (GUI.Button(new Rect(10, 10, signInBtn.width, signInBtn.height), signInBtn, gui)) {
				Social.localUser.Authenticate(OnAuthCB);
			}
		}
		else {
			if (GUI.Button(new Rect(10, 10, leaderBoardBtn.width, leaderBoardBtn.height), leaderBoardBtn, gui)) {
				Social.ShowLeaderboardUI();
			}
		}
		GUI.matrix = svMat;
	}
	
	public virtual void OnAuthCB(bool result) {
		if (result) {
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		}
		else {
			GameVars.isLoggedIn = false;
			PlayerPrefs.SetInt("socialSignIn", 1);
		}
	}
	
	public virtual void OnAutoFirstTime(bool result) {
		if (result) {
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		}
		else {
			PlayerPrefs.SetInt("socialSignIn", 1);
		}
	}
	
	public virtual void Main() {
	}
}
