/*
 * Shows Google Play Games status notices in the AvisosGoogle text, in English when Idioma is 1 and
 * Spanish when it is 2. It opens and closes the save-or-load and change-user signs by switching
 * renderers and colliders. Its public methods are callbacks that set flags in
 * FacebookManager.Instance. Update runs the timers that clear notices, loads the main menu after
 * another game's data is loaded, and polls for the user id once UserNull has started that polling.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GoogleMobileAds.Api;
public class GPlayServController : MonoBehaviour {
 
	bool IsConnectedToGoogleServices; 
	public int[] InfoJuego;
	bool mSaving = false;
	Texture2D mScreenImage = null;
	bool MainMenuEnabled;
	bool JuegoEnabled;
	bool SeguirRevisandoID;

	bool CargarInfoAlEmpezar;

	public Text AvisosGoogle;

	/// <summary>
	/// Countdown for clearing a general notice; it goes back to 1.5 each time it fires.
	/// </summary>
	float timer = 1.5f;
	bool ShowingText;
	/// <summary>
	/// timer1 times the autosave notice, and MaxWaitTime caps it, counting from AutoSaving1.
	/// </summary>
	float timer1 = 2f;
	float MaxWaitTime = 3.5f;
	bool ShowingText1;
	bool QuitarSaving;
	bool CountMaxTimeWait;

	public GameObject SignWhichProgress, SignWhichProgress_ES, SaveButton, SaveButton_ES, LoadButton, LoadButton_ES, CancelSync, CancelSync_ES;
	public GameObject SignChangeUser, SignChangeUser_ES, YesChangeButton, YesChangeButton_ES, NoChangeButton;
	// Use this for initialization
	void Start () 
	{
		AvisosGoogle.text = string.Empty;
		// GetInt returns 0 when the key was never stored, as on a first run.
		FacebookManager.Instance.LogInGoogleAuto = PlayerPrefs.GetInt("LogInGoogleAuto");
	}
	
	// Update is called once per frame
	void Update () {

		// Once started, this keeps falling below zero and is only reset by AutoSaving1.
		if(CountMaxTimeWait == true){
			MaxWaitTime -=Time.deltaTime;
		}

		// Any text that is not empty is cleared after 1.5 s even if ShowingText was never set, so
		// NotiSet and UserNull text also disappears. The timer is not restarted when new text
		// arrives partway through, so a new notice can show for less time.
		if(ShowingText == true || AvisosGoogle.text != string.Empty)
		{
			timer -= Time.deltaTime;
			if (timer <=0)
			{
		
				AvisosGoogle.text = string.Empty;
				timer = 1.5f;
				ShowingText = false;
			}
		}

		// The autosave notice ends 2 s after ShowingText1 was set, or sooner if the cap from
		// AutoSaving1 runs out. For example, if AutoSaving2 comes 3 s after AutoSaving1, the
		// notice ends 0.5 s later.
		if(ShowingText1 == true && FacebookManager.Instance.CargarInfoAlEntrar == false)
		{
			timer1 -= Time.deltaTime;
			if (timer1 <=0 || MaxWaitTime <=0)
			{
				AvisosGoogle.text = string.Empty;
				timer1 = 2f;
				FacebookManager.Instance.SavingProgress = false;
				ShowingText1 = false;
			}
		}

		// When info loads on entry, the autosave notice is dropped instead of timed.
		if(ShowingText1 == true && FacebookManager.Instance.CargarInfoAlEntrar == true)
		{ShowingText1 = false;}


	
	// The flag is cleared before LoadScene so that the scene load is requested only once.
	if(FacebookManager.Instance.DiferentGameLoaded)
	{	
		if(FacebookManager.Instance.Idioma == 1)
		{AvisosGoogle.text = "Loading Main Menu...";}

		if(FacebookManager.Instance.Idioma == 2)
		{AvisosGoogle.text = "Cargando Menu Principal...";}

		FacebookManager.Instance.DiferentGameLoaded = false;
			UnityEngine.SceneManagement.SceneManager.LoadScene("OBSANOMainMenu");
		}

		// Polling set by UserNull: once Social.localUser reports an id, GetUserID is called. If
		// authentication is lost, the polling stops and the connecting state is cleared.
		if(SeguirRevisandoID == true)
		{
			if(Social.localUser.id != string.Empty){
			FacebookManager.Instance.GetUserID();
			SeguirRevisandoID = false;}

			if(FacebookManager.Instance.Authenticated == false)
			{
				FacebookManager.Instance.ConectandoAGoogle = false;
				SeguirRevisandoID = false;
			}
		}


	}


	/// <summary>
	/// Renderers turn on only for the current language, but the colliders that turn on are always
	/// the English objects', so those carry the clickable areas in both languages.
	/// </summary>
	public void SaveOrLoad() 
	{
		FacebookManager.Instance.SaveOrLoadSign = true;
		if(FacebookManager.Instance.Idioma == 1)
		{
		SignWhichProgress.transform.gameObject.GetComponent<Renderer>().enabled =true;
		SaveButton.transform.gameObject.GetComponent<Renderer>().enabled =true;
		LoadButton.transform.gameObject.GetComponent<Renderer>().enabled =true;
		CancelSync.transform.gameObject.GetComponent<Renderer>().enabled =true;
		}
		if(FacebookManager.Instance.Idioma == 2)
		{
		SignWhichProgress_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
		SaveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
		LoadButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
		CancelSync_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
		}

		SignWhichProgress.transform.gameObject.GetComponent<Collider>().enabled =true;
		SaveButton.transform.gameObject.GetComponent<Collider>().enabled =true;
		LoadButton.transform.gameObject.GetComponent<Collider>().enabled =true;
		CancelSync.transform.gameObject.GetComponent<Collider>().enabled =true;
	}

	/// <summary>
	/// Turns off the renderers of both language sets and the English colliders, so it closes the
	/// sign whichever language was shown.
	/// </summary>
	public void HideSaveOrLoad() 
	{
		FacebookManager.Instance.SaveOrLoadSign = false;
		SignWhichProgress.transform.gameObject.GetComponent<Renderer>().enabled =false;
		SignWhichProgress.transform.gameObject.GetComponent<Collider>().enabled =false;
		SignWhichProgress_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

		SaveButton.transform.gameObject.GetComponent<Renderer>().enabled =false;
		SaveButton.transform.gameObject.GetComponent<Collider>().enabled =false;
		SaveButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

		LoadButton.transform.gameObject.GetComponent<Renderer>().enabled =false;
		LoadButton.transform.gameObject.GetComponent<Collider>().enabled =false;
		LoadButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

		CancelSync.transform.gameObject.GetComponent<Renderer>().enabled =false;
		CancelSync.transform.gameObject.GetComponent<Collider>().enabled =false;
		CancelSync_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

	}

	public void SaveButtonPressed() 
	{
		HideSaveOrLoad();
	}

	public void LoadButtonPressed() 
	{
		if(FacebookManager.Instance.Idioma == 1)
		{AvisosGoogle.text = "Loading game from a different device...";}

		if(FacebookManager.Instance.Idioma == 2)
		{AvisosGoogle.text = "Cargando el juego de un dispositivo diferente...";}

		// Starts the 1.5 s clear-out in Update.
		ShowingText = true;



		HideSaveOrLoad();
	}

	/// <summary>
	/// Exactly one branch runs. When the ids match, auto login is stored as 1 and the cloud data is
	/// loaded. When they differ, ChangeUserSign is set and the sign appears, with language-specific
	/// renderers, English colliders and the single No button.
	/// </summary>
	void RevisarUserId() 
	{
		if(FacebookManager.Instance.LocalUserID == FacebookManager.Instance.CloudUserID)
		{
			PlayerPrefs.SetInt("LogInGoogleAuto",1);
			FacebookManager.Instance.LogInGoogleAuto = PlayerPrefs.GetInt("LogInGoogleAuto");
			FacebookManager.Instance.LoadFromCloud();
			return;
		}

		if(FacebookManager.Instance.LocalUserID != FacebookManager.Instance.CloudUserID)
		{	
			FacebookManager.Instance.ChangeUserSign = true;
			if(FacebookManager.Instance.Idioma == 1)
			{
			SignChangeUser.transform.gameObject.GetComponent<Renderer>().enabled =true;
			YesChangeButton.transform.gameObject.GetComponent<Renderer>().enabled =true;
			}
			if(FacebookManager.Instance.Idioma == 2)
			{
			SignChangeUser_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
			YesChangeButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =true;
			}

			SignChangeUser.transform.gameObject.GetComponent<Collider>().enabled =true;
			YesChangeButton.transform.gameObject.GetComponent<Collider>().enabled =true;
			NoChangeButton.transform.gameObject.GetComponent<Renderer>().enabled =true;
			NoChangeButton.transform.gameObject.GetComponent<Collider>().enabled =true;
	
		}
	}
	/// <summary>
	/// Unlike HideSaveOrLoad, this leaves FacebookManager.Instance.ChangeUserSign unchanged.
	/// </summary>
	public void HideCambiarUsuario() 
	{
		SignChangeUser.transform.gameObject.GetComponent<Renderer>().enabled =false;
		SignChangeUser.transform.gameObject.GetComponent<Collider>().enabled =false;
		SignChangeUser_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

		YesChangeButton.transform.gameObject.GetComponent<Renderer>().enabled =false;
		YesChangeButton.transform.gameObject.GetComponent<Collider>().enabled =false;
		YesChangeButton_ES.transform.gameObject.GetComponent<Renderer>().enabled =false;

		NoChangeButton.transform.gameObject.GetComponent<Renderer>().enabled =false;
		NoChangeButton.transform.gameObject.GetComponent<Collider>().enabled =false;
	}


	/// <summary>
	/// ShowingText is set only when CargarInfoAlEntrar is true, but Update clears any text that is
	/// not empty after 1.5 s anyway.
	/// </summary>
	public void NoInternetConnection() 
	{	
	
		if(FacebookManager.Instance.Idioma == 1)
		{AvisosGoogle.text = "Unable to connect to Google Play Games.";}

		if(FacebookManager.Instance.Idioma == 2)
		{AvisosGoogle.text = "No se ha podido conectar con Google Play Games.";}

		FacebookManager.Instance.SavingProgress = false;
		
		if(FacebookManager.Instance.CargarInfoAlEntrar == true)
		{ShowingText = true;}
	}

	public void UserNull() 
	{	
		AvisosGoogle.text = "usuario nulo.";
		SeguirRevisandoID = true;
	}

	/// <summary>
	/// Sets no text; ShowingText only times out whatever notice is already showing.
	/// </summary>
	public void GameSaved() 
	{	
		if(FacebookManager.Instance.MainMenuEnabled)
		{
		}

		FacebookManager.Instance.SavingProgress = false;
		ShowingText = true;
	}

	/// <summary>
	/// The text appears only in the main menu, while SavingProgress is cleared in every case.
	/// </summary>
	public void NotSaved() 
	{
		if(FacebookManager.Instance.MainMenuEnabled)
		{
			if(FacebookManager.Instance.Idioma == 1)
			{AvisosGoogle.text = "Game progress not saved. Try to Log In to Google Play Games again.";}

			if(FacebookManager.Instance.Idioma == 2)
			{AvisosGoogle.text = "Progreso no guardado. Intenta conectarte a Google Play Games de nuevo.";}
			
			ShowingText = true;
		}

			FacebookManager.Instance.SavingProgress = false;
		if(FacebookManager.Instance.CargarInfoAlEntrar == true)
		{ShowingText = true;}
	}



	public void AutoSaving1() 
	{
		if(FacebookManager.Instance.MainMenuEnabled)
		{
		}
		// Starts the 3.5 s cap that AutoSaving2's notice is waiting on, afresh for each save.
		MaxWaitTime = 3.5f;
		// Nothing in this class clears CountMaxTimeWait, so the countdown keeps running between
		// saves.
		CountMaxTimeWait = true;
	}

	public void AutoSaving2() 
	{	
		if(FacebookManager.Instance.MainMenuEnabled)
		{
		}

		if(FacebookManager.Instance.CargarInfoAlEntrar == false)
		{
			// Starts the 2 s autosave notice, which the cap set in AutoSaving1 can cut short.
			ShowingText1 = true;
		}

	}

		public void AutoSaving3() 
	{	
		if(FacebookManager.Instance.MainMenuEnabled)
		{
		}
	}

	public void RememberConnect() 
	{
	if(FacebookManager.Instance.MainMenuEnabled)
		{
			if(FacebookManager.Instance.Idioma == 1)
			{AvisosGoogle.text = "Remember to Log In to Google Play Games in order to save your progress.";}

			if(FacebookManager.Instance.Idioma == 2)
			{AvisosGoogle.text = "Recuerda conectarte con tu cuenta de Google Play Games para guardar tu progreso.";}
		}

		FacebookManager.Instance.SavingProgress = false;
		if(FacebookManager.Instance.CargarInfoAlEntrar == true)
		{ShowingText = true;}
	}

	public void UserFirstTime() 
	{
	}

	public void NotiSet() 
	{
		AvisosGoogle.text = "noti set";
	}
}
