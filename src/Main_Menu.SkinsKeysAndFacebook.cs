/*
 * Runs the main menu's shop item buttons, the mission-menu key dialog buttons and the Facebook
 * buttons. Each shop handler first commits any pending coin change to the "Monedas" PlayerPrefs
 * key. It then flags the chosen item and compares PlayerPrefs "Gemas" with that item's price to
 * open either the purchase prompt or the not-enough-gems notice. Last, it freezes the shop's
 * scrolling and clicks. ShopYesNoMenu acts as a lock: every shop press sets it, and any later
 * press returns at once while it stays true. The mission handlers only act while the key dialog is
 * open and the shop is closed; each one hides the dialog and calls ActivarRayCastMisiones.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;



public partial class Main_Menu : MonoBehaviour {



//---------------------------------------- SHOP ------------------------------------------


	public void PressMask(){              

		// While a yes/no prompt is open, further shop presses are ignored. Because the flag is set
		// to true further down, a second press does nothing until ShopYesNoMenu is cleared again.
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			// Commits a pending coin subtraction before opening the prompt. For example,
			// MonedasIniciales 500 and MonedasARestar 120 give 380, which is stored under
			// "Monedas". The counter font is reset to 19 and the flag is cleared.
			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			// Same commit for a pending addition: 500 + 120 gives 620.
			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			// Both flags were cleared by the two blocks above, so execution always reaches this
			// block once the lock check has passed.
			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectMask = true;//SE SELECCIONA EL SKIN
				// The price of this item is 2000 gems, read from PlayerPrefs rather than from a
				// field. The checks here and below are complementary, so exactly one of the two
				// notices opens.
				if (PlayerPrefs.GetInt ("Gemas") >= 2000) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR
				
					// Only Idioma values 1 and 2 set the prompt text. Any other value leaves
					// TextoCompra with whatever it showed before.
					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}
				if (PlayerPrefs.GetInt ("Gemas") < 2000) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}

				// Blocks input to the whole shop while the prompt is open by turning off scrolling
				// and raycastTarget on every listed Image. Nothing here turns them back on. Every
				// element in both arrays needs an Image component, or GetComponent returns null
				// and the assignment throws NullReferenceException.
				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}

	/// <summary>
	/// Same flow as PressMask at the same 2000-gem price, but it sets SelectDrops instead.
	/// </summary>
	public void PressDrops(){              

		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectDrops = true;//SE SELECCIONA EL SKIN
				// For example, 1999 gems fails this check, so the handler opens AvisoNotEnoughGems
				// and sets SonarNo_no.
				if (PlayerPrefs.GetInt ("Gemas") >= 2000) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR

					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}

				}
				if (PlayerPrefs.GetInt ("Gemas") < 2000) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}


				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}

	/// <summary>
	/// Same flow at a price of 3000 gems, and it sets SelectDarkSkull.
	/// </summary>
	public void PressDarkSkull(){              

		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectDarkSkull = true;//SE SELECCIONA EL SKIN
				// For example, 2500 gems is enough for the 2000-gem items but not here, so only
				// the not-enough-gems notice opens.
				if (PlayerPrefs.GetInt ("Gemas") >= 3000) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR

					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}
				if (PlayerPrefs.GetInt ("Gemas") < 3000) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}


				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}

	/// <summary>
	/// Same flow at 3000 gems, and it sets SelectWhiteSkull.
	/// </summary>
	public void PressWhiteSkull(){              

		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectWhiteSkull = true;//SE SELECCIONA EL SKIN
				if (PlayerPrefs.GetInt ("Gemas") >= 3000) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR

					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}
				if (PlayerPrefs.GetInt ("Gemas") < 3000) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}


				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}

	/// <summary>
	/// Same flow at 3000 gems, and it sets SelectPinkFlower.
	/// </summary>
	public void PressPinkFlower(){              

		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectPinkFlower = true;//SE SELECCIONA EL SKIN
				if (PlayerPrefs.GetInt ("Gemas") >= 3000) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR

					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}
				if (PlayerPrefs.GetInt ("Gemas") < 3000) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}


				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}

	/// <summary>
	/// Same flow at a price of 200 gems, with the prompt text asking about a chest rather than a
	/// skin.
	/// </summary>
	public void PressSkinChest(){              

		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) {
				Monedas = (MonedasIniciales - MonedasARestar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) {
				Monedas = (MonedasIniciales + MonedasASumar);
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {

				ShopYesNoMenu = true;

				SelectSkinChest = true;//SE SELECCIONA EL SKIN
				if (PlayerPrefs.GetInt ("Gemas") >= 200) {	//SI TIENES LAS SUFICIENTES MONEDAS...
					SonarClick = true;
					AvisoCompra.SetActive (true);	//SE ACTIVA EL AVISO DE COMPRA CON EL BOTÓN DE COMPRAR

					if (FacebookManager.Instance.Idioma == 1) {
						TextoCompra.text = "Do you want to buy this Chest?";
					}

					if (FacebookManager.Instance.Idioma == 2) {
						TextoCompra.text = "¿Quieres comprar este Cofre?";
					}
				}
				if (PlayerPrefs.GetInt ("Gemas") < 200) {
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);
				}


				PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (var z = 0; z < RaycastObjShop.Length; z++) {
					RaycastObjShop [z].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (var v = 0; v < rayCastColor.Length; v++) {
					rayCastColor [v].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}

		}       
	}



//------------------------------------ MENU MISIONES --------------------------------



	public void YesUnlockPress(){

		// The four mission handlers share this gate. Each requires that no FacebookManager account
		// change, save/load or Google connection is in progress, that GameLoadingExit is false,
		// and that MenuMisiones equals 1.
		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !GameLoadingExit && MenuMisiones == 1) {
			// Acts only while the key dialog is open (YesNoMenu) and the shop is closed. Once
			// GetKeyPress sets ShopMenu, all four handlers stay inert until ShopMenu is cleared.
			if (!ShopMenu && YesNoMenu) {
				SonarClick = true;

				// Spends one key and reads the result back from PlayerPrefs so the field matches
				// the stored value. For example, 3 keys becomes 2.
				int UsarKey = Keys - 1;
				PlayerPrefs.SetInt ("Keys", UsarKey);
				Keys = PlayerPrefs.GetInt("Keys");

				// Clearing YesNoMenu first stops a repeated press from spending a second key.
				YesNoMenu = false;
				// Each SelectPack01 index maps to a fixed lock key, not in index order: index 0 is
				// level 11, index 2 is level 04, index 5 is level 03. Storing 0 clears that lock,
				// and reading it back keeps the field in sync. SelectPack01 needs at least 9
				// entries and SelectPack02 at least 5, or these lookups throw
				// IndexOutOfRangeException.
				if (SelectPack01 [0]) {
					PlayerPrefs.SetInt ("Bloqueo01_11", 0);
					Bloqueo01_11 = PlayerPrefs.GetInt("Bloqueo01_11");
				}
				if (SelectPack01 [1]) {
					PlayerPrefs.SetInt ("Bloqueo01_12", 0);
					Bloqueo01_12 = PlayerPrefs.GetInt("Bloqueo01_12");
				}
				if (SelectPack01 [2]) {
					PlayerPrefs.SetInt ("Bloqueo01_04", 0);
					Bloqueo01_04 = PlayerPrefs.GetInt("Bloqueo01_04");
				}
				if (SelectPack01 [3]) {
					PlayerPrefs.SetInt ("Bloqueo01_06", 0);
					Bloqueo01_06 = PlayerPrefs.GetInt("Bloqueo01_06");
				}
				if (SelectPack01 [4]) {
					PlayerPrefs.SetInt ("Bloqueo01_07", 0);
					Bloqueo01_07 = PlayerPrefs.GetInt("Bloqueo01_07");
				}
				if (SelectPack01 [5]) {
					PlayerPrefs.SetInt ("Bloqueo01_03", 0);
					Bloqueo01_03 = PlayerPrefs.GetInt("Bloqueo01_03");
				}
				if (SelectPack01 [6]) {
					PlayerPrefs.SetInt ("Bloqueo01_05", 0);
					Bloqueo01_05 = PlayerPrefs.GetInt("Bloqueo01_05");
				}
				if (SelectPack01 [7]) {
					PlayerPrefs.SetInt ("Bloqueo01_09", 0);
					Bloqueo01_09 = PlayerPrefs.GetInt("Bloqueo01_09");
				}
				if (SelectPack01 [8]) {
					PlayerPrefs.SetInt ("Bloqueo01_10", 0);
					Bloqueo01_10 = PlayerPrefs.GetInt("Bloqueo01_10");
				}

				// Pack 02 uses indices 0 to 4, mapped to levels 11, 12, 03, 04 and 05.
				if (SelectPack02 [0]) {//nivel 11 Pack 02
					PlayerPrefs.SetInt ("Bloqueo02_11", 0);
					Bloqueo02_11 = PlayerPrefs.GetInt("Bloqueo02_11");
				}
				if (SelectPack02 [1]) {//nivel 12 Pack 02
					PlayerPrefs.SetInt ("Bloqueo02_12", 0);
					Bloqueo02_12 = PlayerPrefs.GetInt("Bloqueo02_12");
				}
				if (SelectPack02 [2]) {//nivel 03 Pack 02
					PlayerPrefs.SetInt ("Bloqueo02_03", 0);
					Bloqueo02_03 = PlayerPrefs.GetInt("Bloqueo02_03");
				}
				if (SelectPack02 [3]) {//nivel 04 Pack 02
					PlayerPrefs.SetInt ("Bloqueo02_04", 0);
					Bloqueo02_04 = PlayerPrefs.GetInt("Bloqueo02_04");
				}
				if (SelectPack02 [4]) {//nivel 05 Pack 02
					PlayerPrefs.SetInt ("Bloqueo02_05", 0);
					Bloqueo02_05 = PlayerPrefs.GetInt("Bloqueo02_05");
				}

				// Hides the dialog and restores mission raycasts. SaveProgress is called only
				// after every PlayerPrefs write above, so it sees the reduced key count and the
				// cleared locks.
				PlayCoolSound = true;
				MessKey.SetActive (false);
				YesUnlock.SetActive (false);
				NoButton.SetActive (false);
				ActivarRayCastMisiones ();
				FacebookManager.Instance.SaveProgress ();

			}
		}
	}

	/// <summary>
	/// Closes the unlock dialog without spending a key or touching any lock.
	/// </summary>
	public void NoUnlockPress(){

		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !GameLoadingExit && MenuMisiones == 1) {
			if (!ShopMenu && YesNoMenu) {
				SonarClick = true;

				YesNoMenu = false;
				MessKey.SetActive (false);
				YesUnlock.SetActive (false);
				NoButton.SetActive (false);
				ActivarRayCastMisiones ();
			}
		}
	}

	/// <summary>
	/// Opens the shop from the no-keys variant of the dialog, the one with GetKeyButton and
	/// OkButton.
	/// </summary>
	public void GetKeyPress(){

		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !GameLoadingExit && MenuMisiones == 1) {
			if (!ShopMenu && YesNoMenu) {
				SonarClick = true;

				ShopMenu = true;

				PanelItems.SetActive (true);
				PanelCoins.SetActive (true);
				PanelSkins.SetActive (true);

				PanelShop.SetActive (true);
				// Slides the shop window to x = 0 and keeps its current y and z.
				ShopWindow.transform.gameObject.transform.position = new Vector3 (0, ShopWindow.transform.position.y, ShopWindow.transform.position.z);
				ActivarBotonesNiveles ();

				// The dialog is closed after the shop is opened. ShopMenu is already true at this
				// point, which keeps the mission handlers blocked.
				YesNoMenu = false;
				MessKey.SetActive (false);
				GetKeyButton.SetActive (false);
				OkButton.SetActive (false);
				ActivarRayCastMisiones ();
			}
		}
	}

	/// <summary>
	/// Dismisses the no-keys variant of the dialog without opening the shop.
	/// </summary>
	public void OkButtonPress(){
		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !GameLoadingExit && MenuMisiones == 1) {
			if (!ShopMenu && YesNoMenu) {
				SonarClick = true;

				YesNoMenu = false;
				MessKey.SetActive (false);
				GetKeyButton.SetActive (false);
				OkButton.SetActive (false);
				ActivarRayCastMisiones ();
			}
		}
	}



//------BOTON DE FB
	
	public void FBLogInTo (){
		// Sends "FBLogin" to the first object tagged "FBController". If no object has that tag,
		// FindGameObjectWithTag returns null and this call throws NullReferenceException.
		GameObject.FindGameObjectWithTag ("FBController").SendMessage ("FBLogin");//ACTIVAMOS LA SIGNIN DE FACEBOOK
	}

	public void FBLogOutOf(){
		// Hands logout to the FacebookManager singleton.
		FacebookManager.Instance.CerrarFB ();
	}

	/// <summary>
	/// Hands the invite request to the FacebookManager singleton.
	/// </summary>
	public void FBInviteFace(){
		FacebookManager.Instance.Invite ();
	}
	
//---------FIN BOTON DE FB
	
}
