/*
 * Drives the Facebook panel: it starts the SDK through FacebookManager, logs in with the
 * public_profile read permission, and shows or hides the login, logout, share, invite, name and
 * picture objects to match the login state. Each path ends in DealWithFBButtons, which also reads
 * the FacebookMenu flag set by EnaFBMenu and DisFBMenu. When the profile name or picture has not
 * arrived yet, a coroutine checks every frame and calls it again once the value is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine.UI;

public class FBScript : MonoBehaviour {

	public GameObject FBLogIn;

	public GameObject FBLogOut;

	public GameObject FBShare;

	public GameObject FBInvite;

	public GameObject UserNameText;

	public GameObject Profile_Pic;

	public GameObject Profile_PicBG;

	/// <summary>
	/// Whether the Facebook menu is open; while it is false, DealWithFBButtons hides every Facebook
	/// object even when the user is logged in.
	/// </summary>
	private bool FacebookMenu=false;



	void Awake () {
		FacebookManager.Instance.InitFB ();

		DealWithFBButtons (FB.IsLoggedIn);
	}

	public void FBLogin(){
		FB.LogInWithReadPermissions (new List<string> () { "public_profile" }, AuthCallBack);


	}
	void AuthCallBack (IResult result){
		// On error, only the message is logged and the buttons stay as they were.
		if (result.Error != null) {
			Debug.Log (result.Error);
		} else {
			if (FB.IsLoggedIn) {
				
				FacebookManager.Instance.IsLoggedIn = true;
				// Profile data arrives later; the wait coroutines started in DealWithFBButtons
				// pick it up once it is set.
				FacebookManager.Instance.GetProfile ();

				Debug.Log ("FB is logged in");
			} else {
				Debug.Log ("FB is not logged in");
			}
			DealWithFBButtons (FB.IsLoggedIn);
		}
	}
	void DealWithFBButtons(bool isLoggedIn){
		if (isLoggedIn) {
			if (FacebookMenu) {
				
				FBLogIn.SetActive (false);
				FBLogOut.SetActive (true);
				UserNameText.SetActive (true);
				FBShare.SetActive (true);
				FBInvite.SetActive (true);
			}
			if (FacebookManager.Instance.ProfileName != null) {
				
				Text Username = UserNameText.GetComponent<Text> ();
				// Idioma 1 gives the English greeting and 2 the Spanish one; any other value
				// leaves the text unchanged.
				if (FacebookManager.Instance.Idioma == 1) {
					Username.text = "Hello, "+FacebookManager.Instance.ProfileName+"!";
				}
				if (FacebookManager.Instance.Idioma == 2) {
					Username.text = "Hola, "+FacebookManager.Instance.ProfileName+"!";
				}
			} else {
				StartCoroutine ("WaitForProfileName");
			}
			if (FacebookManager.Instance.ProfilePic != null) {
				
				Image Profile = Profile_Pic.GetComponent<Image>();

				Profile.sprite = FacebookManager.Instance.ProfilePic;
				if (FacebookMenu) {
					
					Profile_Pic.SetActive (true);
					Profile_PicBG.SetActive (true);
				}
			} else {
				StartCoroutine ("WaitForProfilePic");
			}
		} else if(FacebookMenu){
			FBLogIn.SetActive (true);
			FBLogOut.SetActive (false);
			UserNameText.SetActive (false);
			Profile_Pic.SetActive (false);
			Profile_PicBG.SetActive (false);
			FBShare.SetActive (false);
			FBInvite.SetActive (false);
		}
		// This runs last, so a closed menu overrides anything the logged-in branch switched on.
		if (!FacebookMenu) {
			FBLogIn.SetActive (false);
			FBLogOut.SetActive (false);
			UserNameText.SetActive (false);
			Profile_Pic.SetActive (false);
			Profile_PicBG.SetActive (false);
			FBShare.SetActive (false);
			FBInvite.SetActive (false);
		}
	}
	IEnumerator WaitForProfileName(){
		while (FacebookManager.Instance.ProfileName == null) {
			yield return null;
		}
		// This call uses the manager's IsLoggedIn flag rather than FB.IsLoggedIn.
		DealWithFBButtons (FacebookManager.Instance.IsLoggedIn);
	}
	IEnumerator WaitForProfilePic(){
		while (FacebookManager.Instance.ProfilePic == null) {
			yield return null;
		}
		DealWithFBButtons (FacebookManager.Instance.IsLoggedIn);
	}

	public void ShareWithUsers(){
		FacebookManager.Instance.ShareWithUsers ();
	}
	public void EnaFBMenu(){
		FacebookMenu = true;
		DealWithFBButtons (FB.IsLoggedIn);
	}
	public void DisFBMenu(){
		FacebookMenu = false;
		DealWithFBButtons (FB.IsLoggedIn);
	}
}
