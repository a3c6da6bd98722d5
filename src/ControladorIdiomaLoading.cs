/*
 * Sets paired signs by Idioma the same way at Start, and drives a loading overlay in two phases.
 * LoadingExit picks a random screen index, stores it under the PlayerPrefs key "LoadingScreen",
 * shows that screen and plays "IniciarCargarBarra". When that clip ends, it sends
 * LoadingExitFinished to the object tagged GameOver or MainCamera. A later LoadingStart or
 * GameLoadingStartGo reads the stored index, shows the same screen, plays "TerminarCargarBarra",
 * and then hides everything and deletes the key. The public methods only set flags, so the work
 * happens in Update on the following frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorIdiomaLoading : MonoBehaviour
{

	public GameObject LoadingCircle;
	/// <summary>
	/// Set once the entry phase has shown its screen and started the clip. It is never reset, so on
	/// this instance the entry clip is started at most once.
	/// </summary>
	bool AnimationPlayed;
	public GameObject LoadingbarStatic;
	public GameObject LoadingbarMoved;

	/// <summary>
	/// GameLoadingStart flags the entry phase and GameLoadingExit the exit phase. Update clears
	/// each flag when that phase completes.
	/// </summary>
	bool GameLoadingStart;
	bool GameLoadingExit;
	/// <summary>
	/// Index from 0 to 14 shared by both phases. LoadingScreenN is the one shown for index N-1.
	/// </summary>
	int LoadingScreenToShow;
	/// <summary>
	/// Keeps the random pick to the first frame of the exit phase, because Update runs that block
	/// every frame. It is never reset, so a later exit on this instance reuses the same index.
	/// </summary>
	bool LoadingChosen;
	/// <summary>
	/// Limits Play of "IniciarCargarBarra" to the first frame of the exit phase; IsPlaying is then
	/// polled on each frame after that.
	/// </summary>
	bool LoadingExitHecho;

	public GameObject LoadingScreen1;
	public GameObject LoadingScreen2;
	public GameObject LoadingScreen3;
	public GameObject LoadingScreen4;
	public GameObject LoadingScreen5;
	public GameObject LoadingScreen6;
	public GameObject LoadingScreen7;
	public GameObject LoadingScreen8;
	public GameObject LoadingScreen9;
	public GameObject LoadingScreen10;
	public GameObject LoadingScreen11;
	public GameObject LoadingScreen12;
	public GameObject LoadingScreen13;
	public GameObject LoadingScreen14;
	public GameObject LoadingScreen15;

	/// <summary>
	/// These pairs are switched by SetLanguage, and each object must carry a Renderer.
	/// </summary>
	public GameObject JumpSign;
	public GameObject JumpSign_ES;
	public GameObject LandSign;
	public GameObject LandSign_ES;

	public GameObject JumpText;
	public GameObject JumpText_ES;
	public GameObject LandText;
	public GameObject LandText_ES;


	public GameObject Slow;
	public GameObject Slow_ES;
	public GameObject Shield;
	public GameObject Shield_ES;
	public GameObject Revive;
	public GameObject Revive_ES;
	public GameObject Shop;
	public GameObject Shop_ES;
	public GameObject ShopText;
	public GameObject ShopText_ES;
	public GameObject RoulTitle;
	public GameObject RoulTitle_ES;
	public GameObject Boton;
	public GameObject Boton_ES;
	public GameObject Giro;
	public GameObject Giro_ES;
	public GameObject FreeSign;
	public GameObject FreeSign_ES;

	// Use this for initialization
	void Start ()
	{
			// The language is applied once here; SetLanguage is public, so callers can apply it
			// again.
			SetLanguage ();
	}

	/// <summary>
	/// Has the same effect as LoadingStart.
	/// </summary>
	public void GameLoadingStartGo ()
	{
			GameLoadingStart = true;
	}

	public void SetLanguage ()
	{
			// Value 1 shows the plain objects and hides the _ES ones, and 2 does the reverse. Any
			// other value touches nothing.
			if (FacebookManager.Instance.Idioma == 1) {
				JumpSign.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				JumpSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				JumpText.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				JumpText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				LandSign.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				LandSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				LandText.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				LandText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Slow.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Slow_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Shield.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Shield_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Revive.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Revive_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Shop.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Shop_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				ShopText.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				ShopText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				RoulTitle.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				RoulTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Boton.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Boton_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Giro.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Giro_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				FreeSign.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FreeSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
			}
			if (FacebookManager.Instance.Idioma == 2) {
				JumpSign.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				JumpSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				JumpText.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				JumpText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				LandSign.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				LandSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				LandText.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				LandText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;

				Slow.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Slow_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Shield.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Shield_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Revive.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Revive_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Shop.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Shop_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				ShopText.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				ShopText_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				RoulTitle.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				RoulTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Boton.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Boton_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Giro.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Giro_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FreeSign.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				FreeSign_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
			}
	}

	// Update is called once per frame
	void Update ()
	{
			// The entry phase acts only while the key exists. Without the key, the check further
			// down clears the flag in the same frame, so nothing is shown.
			if (GameLoadingStart) {
				if (PlayerPrefs.HasKey ("LoadingScreen")) {
					// On the first frame, GameLoadingEntrance is raised on FacebookManager. It
					// stays true until the clip ends.
					if (!AnimationPlayed) {
						FacebookManager.Instance.GameLoadingEntrance = true;
						LoadingScreenToShow = PlayerPrefs.GetInt ("LoadingScreen");

						// An index outside 0 to 14 matches no branch, so only the bar appears.
						if (LoadingScreenToShow == 0) {
							LoadingScreen1.SetActive (true);
						}
						if (LoadingScreenToShow == 1) {
							LoadingScreen2.SetActive (true);
						}
						if (LoadingScreenToShow == 2) {
							LoadingScreen3.SetActive (true);
						}
						if (LoadingScreenToShow == 3) {
							LoadingScreen4.SetActive (true);
						}
						if (LoadingScreenToShow == 4) {
							LoadingScreen5.SetActive (true);
						}
						if (LoadingScreenToShow == 5) {
							LoadingScreen6.SetActive (true);
						}
						if (LoadingScreenToShow == 6) {
							LoadingScreen7.SetActive (true);
						}
						if (LoadingScreenToShow == 7) {
							LoadingScreen8.SetActive (true);
						}
						if (LoadingScreenToShow == 8) {
							LoadingScreen9.SetActive (true);
						}
						if (LoadingScreenToShow == 9) {
							LoadingScreen10.SetActive (true);
						}
						if (LoadingScreenToShow == 10) {
							LoadingScreen11.SetActive (true);
						}
						if (LoadingScreenToShow == 11) {
							LoadingScreen12.SetActive (true);
						}
						if (LoadingScreenToShow == 12) {
							LoadingScreen13.SetActive (true);
						}
						if (LoadingScreenToShow == 13) {
							LoadingScreen14.SetActive (true);
						}
						if (LoadingScreenToShow == 14) {
							LoadingScreen15.SetActive (true);
						}
						// Both bar renderers must be visible before the finishing clip plays over
						// them.
						LoadingbarStatic.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						LoadingbarMoved.transform.gameObject.GetComponent<Renderer> ().enabled = true;
						LoadingbarMoved.transform.gameObject.GetComponent<Animation> ().Play ("TerminarCargarBarra");
						AnimationPlayed = true;
					}

					// This check also runs in the frame the clip started. Once the clip has ended,
					// all fifteen screens are hidden, not just the one shown, and the bar, the
					// entrance flag and the stored key are cleared.
					if (!LoadingbarMoved.transform.gameObject.GetComponent<Animation> ().IsPlaying ("TerminarCargarBarra")) {
						LoadingScreen1.SetActive (false);
						LoadingScreen2.SetActive (false);
						LoadingScreen3.SetActive (false);
						LoadingScreen4.SetActive (false);
						LoadingScreen5.SetActive (false);
						LoadingScreen6.SetActive (false);
						LoadingScreen7.SetActive (false);
						LoadingScreen8.SetActive (false);
						LoadingScreen9.SetActive (false);
						LoadingScreen10.SetActive (false);
						LoadingScreen11.SetActive (false);
						LoadingScreen12.SetActive (false);
						LoadingScreen13.SetActive (false);
						LoadingScreen14.SetActive (false);
						LoadingScreen15.SetActive (false);
						LoadingbarStatic.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						LoadingbarMoved.transform.gameObject.GetComponent<Renderer> ().enabled = false;
						FacebookManager.Instance.GameLoadingEntrance = false;
						// With the key deleted, a later LoadingStart without a new LoadingExit
						// does nothing.
						PlayerPrefs.DeleteKey ("LoadingScreen");
						GameLoadingStart = false;
					}
				}
                
				// This covers both a key that was never written and the key just deleted above.
				if (!PlayerPrefs.HasKey ("LoadingScreen")) {
					GameLoadingStart = false;
				}
			}

			if (GameLoadingExit) {
				// While both JuegoEnabled and CargarInfoAlEntrar are true, CargarInfoAlEntrar is
				// cleared. This is checked on every frame of the exit phase.
				if (FacebookManager.Instance.JuegoEnabled && FacebookManager.Instance.CargarInfoAlEntrar) {
					FacebookManager.Instance.CargarInfoAlEntrar = false;
				}
				if (!LoadingChosen) {
					// The int overload of Random.Range excludes the upper bound, so the result is
					// 0 to 14, one value per screen. For example, 6 selects LoadingScreen7.
					LoadingScreenToShow = Random.Range (0, 15);
					print (LoadingScreenToShow);
					LoadingChosen = true;	
				}
				// This is written on every frame of the phase, always with the same value, because
				// LoadingChosen fixes it. It is what lets the entry phase show the matching
				// screen.
				PlayerPrefs.SetInt ("LoadingScreen", LoadingScreenToShow);

				// The chosen screen and the bar are enabled again on each frame until the phase
				// ends.
				if (LoadingScreenToShow == 0) {
					LoadingScreen1.SetActive (true);
				}
				if (LoadingScreenToShow == 1) {
					LoadingScreen2.SetActive (true);
				}
				if (LoadingScreenToShow == 2) {
					LoadingScreen3.SetActive (true);
				}
				if (LoadingScreenToShow == 3) {
					LoadingScreen4.SetActive (true);
				}
				if (LoadingScreenToShow == 4) {
					LoadingScreen5.SetActive (true);
				}
				if (LoadingScreenToShow == 5) {
					LoadingScreen6.SetActive (true);
				}
				if (LoadingScreenToShow == 6) {
					LoadingScreen7.SetActive (true);
				}
				if (LoadingScreenToShow == 7) {
					LoadingScreen8.SetActive (true);
				}
				if (LoadingScreenToShow == 8) {
					LoadingScreen9.SetActive (true);
				}
				if (LoadingScreenToShow == 9) {
					LoadingScreen10.SetActive (true);
				}
				if (LoadingScreenToShow == 10) {
					LoadingScreen11.SetActive (true);
				}
				if (LoadingScreenToShow == 11) {
					LoadingScreen12.SetActive (true);
				}
				if (LoadingScreenToShow == 12) {
					LoadingScreen13.SetActive (true);
				}
				if (LoadingScreenToShow == 13) {
					LoadingScreen14.SetActive (true);
				}
				if (LoadingScreenToShow == 14) {
					LoadingScreen15.SetActive (true);
				}

				LoadingbarStatic.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				LoadingbarMoved.transform.gameObject.GetComponent<Renderer> ().enabled = true;

				if (!LoadingExitHecho) {
					LoadingbarMoved.transform.gameObject.GetComponent<Animation> ().Play ("IniciarCargarBarra");
					LoadingExitHecho = true;
				}
				// Once the opening clip ends, the two checks below run independently, so both
				// tagged objects are messaged when both flags are true. Each tag must match an
				// existing object.
				if (!LoadingbarMoved.transform.gameObject.GetComponent<Animation> ().IsPlaying ("IniciarCargarBarra")) {
					if (FacebookManager.Instance.JuegoEnabled) {
						GameObject.FindGameObjectWithTag ("GameOver").SendMessage ("LoadingExitFinished");
					}	
					if (FacebookManager.Instance.MainMenuEnabled) {
						GameObject.FindGameObjectWithTag ("MainCamera").SendMessage ("LoadingExitFinished");
						print ("loading exit finished");
					}	
					// Clearing the flag stops this block. The screen and bar stay visible, because
					// this phase never hides them; the entry phase hides them later.
					GameLoadingExit = false;
				}
			}
	}

	/// <summary>
	/// Only raises the flag; Update does the work starting on the next frame.
	/// </summary>
	public void LoadingStart ()
	{
			GameLoadingStart = true;
	}

	/// <summary>
	/// Only raises the flag; the index is chosen and stored in Update.
	/// </summary>
	public void LoadingExit ()
	{
			GameLoadingExit = true;
	}
	

}
