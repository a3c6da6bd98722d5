using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class Main_Menu : MonoBehaviour {

	public void PressRevivex2() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				// A pending coin change from an earlier purchase is settled before a new dialog
				// opens. It is computed from MonedasIniciales rather than from the current
				// Monedas, so applying it twice never subtracts twice. For example, 5000 starting
				// coins minus 350 gives 4650 each time.
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				// The font size is reset because the new balance can have fewer digits than the
				// old one, and the label has to be resized.
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			// A pending addition is settled the same way as a subtraction, from MonedasIniciales
			// plus MonedasASumar, and its flag is then cleared.
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			// Both pending flags are always false at this point, because the blocks above clear
			// them. The dialog therefore always opens once the early return has been passed.
			if (!RestarMonedas && !SumarMonedas) {
				// Setting this flag makes every shop button return at once until it is cleared
				// again, so two purchase dialogs can never be open together.
				ShopYesNoMenu = true;

				// This flag records which item the confirmation belongs to, so that the later Yes
				// handler knows what to charge and what to grant.
				SelectRevivesx2 = true;

				// The price of 2 revives is 350 coins. Having exactly 350 coins is enough to reach
				// the confirmation.
				if (this.Monedas >= 350) {
					this.SonarClick = true;
					this.AvisoCompra.SetActive (true);
					// Only language codes 1 and 2 set the text. With any other code the prompt
					// keeps whatever text it held before.
					if (FacebookManager.Instance.Idioma == 1)
						this.TextoCompra.text = "Do you want to buy 2 Revives?";
					if (FacebookManager.Instance.Idioma == 2)
						this.TextoCompra.text = "¿Quieres comprar 2 Revivir?";
				}
				// When the player is short of coins, the not-enough warning is shown instead, but
				// the shop stays locked by ShopYesNoMenu just the same.
				if (this.Monedas < 350) {
					this.SonarNo_no = true;
					this.AvisoNotEnough.SetActive (true);
				}
				//Desactivarmos el raycast cuando aparece el cuadro de selección
				this.PanelItems.GetComponent<ScrollRect> ().enabled = false;
				// Raycasts on the shop items and colour images are switched off, so taps cannot
				// pass through the dialog to the items behind it. The handler that closes the
				// dialog has to switch them back on.
				for (int i = 0; i < this.RaycastObjShop.Length; i++) {
					this.RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (int i = 0; i < this.rayCastColor.Length; i++) {
					this.rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}
		}
	}

	public void PressKeyx1() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;

				SelectKeyx1 = true;

				// The price of 1 key is 10000 coins.
				if (this.Monedas >= 10000) {
					this.SonarClick = true;
					this.AvisoCompra.SetActive (true);
					if (FacebookManager.Instance.Idioma == 1)
						this.TextoCompra.text = "Do you want to buy 1 Key?";
					if (FacebookManager.Instance.Idioma == 2)
						this.TextoCompra.text = "¿Quieres comprar 1 Llave?";
				}
				if (this.Monedas < 10000) {
					this.SonarNo_no = true;
					this.AvisoNotEnough.SetActive (true);
				}
				//Desactivarmos el raycast cuando aparece el cuadro de selección
				this.PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (int i = 0; i < this.RaycastObjShop.Length; i++) {
					this.RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (int i = 0; i < this.rayCastColor.Length; i++) {
					this.rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}
		}
	}

	public void PressKeyx2() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;

				SelectKeyx2 = true;

				// The price of 2 keys is 19000 coins, which is cheaper than buying two single keys
				// at 20000.
				if (this.Monedas >= 19000) {
					this.SonarClick = true;
					this.AvisoCompra.SetActive (true);
					if (FacebookManager.Instance.Idioma == 1)
						this.TextoCompra.text = "Do you want to buy 2 Keys?";
					if (FacebookManager.Instance.Idioma == 2)
						this.TextoCompra.text = "¿Quieres comprar 2 Llaves?";
				}
				if (this.Monedas < 19000) {
					this.SonarNo_no = true;
					this.AvisoNotEnough.SetActive (true);
				}
				//Desactivarmos el raycast cuando aparece el cuadro de selección
				this.PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (int i = 0; i < this.RaycastObjShop.Length; i++) {
					this.RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (int i = 0; i < this.rayCastColor.Length; i++) {
					this.rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}
		}
	}

	public void PressEnergyx50() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;

				SelectEnergyx50 = true;

				// The price of 50% energy is 2000 coins.
				if (this.Monedas >= 2000) {
					this.SonarClick = true;
					this.AvisoCompra.SetActive (true);
					if (FacebookManager.Instance.Idioma == 1)
						this.TextoCompra.text = "Do you want to buy 50% Energy?";
					if (FacebookManager.Instance.Idioma == 2)
						this.TextoCompra.text = "¿Quieres comprar 50% de Energia?";
				}
				if (this.Monedas < 2000) {
					this.SonarNo_no = true;
					this.AvisoNotEnough.SetActive (true);
				}
				//Desactivarmos el raycast cuando aparece el cuadro de selección
				this.PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (int i = 0; i < this.RaycastObjShop.Length; i++) {
					this.RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (int i = 0; i < this.rayCastColor.Length; i++) {
					this.rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}
		}
	}

	public void PressEnergyx100() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;

				SelectEnergyx100 = true;

				// The price of 100% energy is 3500 coins, which is 500 less than buying the 50%
				// pack twice.
				if (this.Monedas >= 3500) {
					this.SonarClick = true;
					this.AvisoCompra.SetActive (true);
					if (FacebookManager.Instance.Idioma == 1)
						this.TextoCompra.text = "Do you want to buy 100% Energy?";
					if (FacebookManager.Instance.Idioma == 2)
						this.TextoCompra.text = "¿Quieres comprar 100% de Energia?";
				}
				if (this.Monedas < 3500) {
					this.SonarNo_no = true;
					this.AvisoNotEnough.SetActive (true);
				}
				//Desactivarmos el raycast cuando aparece el cuadro de selección
				this.PanelItems.GetComponent<ScrollRect> ().enabled = false;
				for (int i = 0; i < this.RaycastObjShop.Length; i++) {
					this.RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for (int i = 0; i < this.rayCastColor.Length; i++) {
					this.rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
			}
		}
	}

	/// <summary>
	/// A coin pack is bought with real money, so no confirmation dialog opens here. Any pending
	/// coin change is settled first, and then the store purchase is handed to FacebookManager.
	/// </summary>
	public void PressCoins1() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			// ShopYesNoMenu is never set in this method, so the shop is not locked while the store
			// purchase is running.
			if (!RestarMonedas && !SumarMonedas) {
				SonarClick = true;
				FacebookManager.Instance.BuyCoins1 ();
			}
		}
	}
	public void PressCoins2() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) { 
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				SonarClick = true;
				FacebookManager.Instance.BuyCoins2 ();	
			}
		}
	}

	public void PressCoins3() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				SonarClick = true;
				FacebookManager.Instance.BuyCoins3 ();
			}
		}
	}

	public void PressCoins4() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				SonarClick = true;
				FacebookManager.Instance.BuyCoins4 ();
			}
		}
	}

	public void PressCoins5() {
		if (this.ShopYesNoMenu)
			return;
		if (!this.ShopYesNoMenu) {
			//Esta linea solo debe incluirse en los items
			if (this.RestarMonedas) {
				this.Monedas = this.MonedasIniciales - this.MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				RestarMonedas = false;
			}
			if (this.SumarMonedas) {
				this.Monedas = this.MonedasIniciales + this.MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", this.Monedas);
				CoinsText.fontSize = 19;//Cambiamos el tamaño de texto por si se restó y el nuevo valor de PlayerPrefs.GetInt("Monedas") tiene menos cifras que el anterior debido a la resta
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) {
				SonarClick = true;
				FacebookManager.Instance.BuyCoins5 ();
			}
		}
	}

	/// <summary>
	/// Play is ignored while a scene is loading, while the menu entrance animation is running, or
	/// while an account, save or Google message is pending. It is also ignored while the energy
	/// prompt is open.
	/// </summary>
	public void Jugar() {
		if (!LoadingSceneManager.Instance.LoadingScene && !OBSANOLogo.transform.gameObject.GetComponent<Animation> ().IsPlaying ("EntranceMainMenu") && !FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !FacebookManager.Instance.YesNoEnergy) {//COMPROBAMOS QUE NO HAYA MENSAJES DE CHANGE USER PENDIENTES
			//Comenzamos el juego si tenemos más de 10 puntos de energia
			if (FacebookManager.Instance.Energy >= 10) {
				// At 10 energy or more, the run starts straight away. The mode is set to Endless
				// and the buttons are locked through GameLoadingExit.
				this.timerMessGModes = 0;
				this.SonarClick = true;
				QuitarSonido = true; //Lo uso en caso de que el idioma y la carga del BD aún no haya terminado, de esta forma los sonidos s edetendran hasta que termine bien la carga.
				GameLoadingExit = true;//Desactivamos los BOTONES y lanzamos la animación de partida
				SelectEndless = true;
				LoadingExitFinished ();
			}
			//Si la energia es menor que 10 entonces mostramos un mensaje de que no tenemos energia
			if (FacebookManager.Instance.Energy < 10) {
				this.SonarNo_no = true;
				MessLackEnergyPlay.SetActive (true);//Aparece el mensaje y la barra de Energia
				PlayEnergyLowSound ();
				// This flag blocks the other menu buttons until FreeEnergyPress's caller,
				// GetEnergyPress or NoEnergyPress clears it.
				FacebookManager.Instance.YesNoEnergy = true; //Esta variable nos impide pulsar otros botones y solo nos muestra los botones validos, se desactiva en esos botones (FreeEnergyPress () y NoEnergyPress ()).
				// This uses IdiomaJuego, whereas the shop prompts use
				// FacebookManager.Instance.Idioma.
				if (IdiomaJuego == 1) {
					TextLackEnergyPlay.text = "You need at least 10 points of Energy to be able to play.";
				} else if (IdiomaJuego == 2) {
					TextLackEnergyPlay.text = "Necesitas al menos 10 puntos de energia para poder jugar.";
				}
				// Covers 3 and 4 are left out here and in the re-enable lists below.
				// ActivarBotonesModes treats those two as SpriteRenderers rather than Images.
				PlayButton.gameObject.GetComponent<Image> ().raycastTarget = false;
				PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = false;
				//Desactivamos los demás botones
				CoversGModes [0].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [1].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [2].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [5].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [6].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [7].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [8].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [9].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [10].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [11].gameObject.GetComponent<Image> ().raycastTarget = false;
				CoversGModes [12].gameObject.GetComponent<Image> ().raycastTarget = false;
				MisionButton.gameObject.GetComponent<Image> ().raycastTarget = false;
				MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = false;
				PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = false;
				ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = false;
			}
		}
	}

	/// <summary>
	/// Ad sources are tried in a fixed order: the Unity Ads energy video first, then the AdColony
	/// rewarded video, then the AdColony interstitial. Only the first one that is ready is played.
	/// </summary>
	public void FreeEnergyPress() {
		//Comprobamos si hay video disponibles
		if (!Advertisement.IsReady (FacebookManager.Instance.UA_EnergyVid) && !AdColony.IsV4VCAvailable (FacebookManager.Instance.AC_EnergyVid) && !AdColony.IsVideoAvailable (FacebookManager.Instance.AC_Interst)) {
			this.SonarNo_no = true;
			return;
		}

		//Vemos si el video de energia de Unity Ads esta disponible
		if (Advertisement.IsReady (FacebookManager.Instance.UA_EnergyVid)) {
			this.SonarClick = true;
			ShowRewardedAd (FacebookManager.Instance.UA_EnergyVid);
		//Ahora miramos si el video de energía de AdColony esta disponible
		} else if (AdColony.IsV4VCAvailable (FacebookManager.Instance.AC_EnergyVid)) {
			this.SonarClick = true;
			FacebookManager.Instance.PlayAC_EnergyVid ();
		//Ahora miramos si el Intersticial de AdColony esta disponible
		} else if (AdColony.IsVideoAvailable (FacebookManager.Instance.AC_Interst)) {
			this.SonarClick = true;
			FacebookManager.Instance.PlayAC_Interst ();
		}
	}

	/// <summary>
	/// This opens the shop from the energy prompt. If the main menu is active, its buttons are
	/// hidden first, so they do not show through the shop.
	/// </summary>
	public void GetEnergyPress() {
		if (this.MenuActivo == 1) {
			this.MenuActivo = 0;
			this.PlayButton.SetActive (false);
			this.PlayButton_ES.SetActive (false);
			this.CoversGModes [0].SetActive (false);
			this.CoversGModes [1].SetActive (false);
			this.MisionButton.SetActive (false);
			this.MisionButton_ES.SetActive (false);
		}
		//Abrimos la tienda
		ShopMenu = true;
		PanelItems.SetActive (true);
		PanelCoins.SetActive (true);
		PanelSkins.SetActive (true);
		PanelShop.SetActive (true);
		// When the missions or game modes menu is open, its flag is still 1, so these calls show
		// that menu's buttons again rather than hiding them.
		if (MenuMisiones == 1)
			ActivarBotonesNiveles ();
		if (this.GameModes == 1) {
			ActivarBotonesModes ();
			this.YesNoMenu = false;
		}

		// Setting x to 0 brings the shop window into view. Its y and z are kept.
		this.ShopWindow.transform.gameObject.transform.position = new Vector3 (0, ShopWindow.transform.position.y, ShopWindow.transform.position.z);
		this.SonarClick = true;
		this.MessLackEnergyPlay.SetActive (false);
		// The energy lock is cleared, and each raycast that Jugar switched off is switched back
		// on. These lists must be kept in step with the one in Jugar.
		FacebookManager.Instance.YesNoEnergy = false; //Ahora si que podemos volver a pulsar cualqier boton.
		//Activamos los botones del menú principal
		this.PlayButton.gameObject.GetComponent<Image> ().raycastTarget = true;
		this.PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [0].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [1].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [2].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [5].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [6].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [7].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [8].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [9].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [10].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [11].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [12].gameObject.GetComponent<Image> ().raycastTarget = true;
		MisionButton.gameObject.GetComponent<Image> ().raycastTarget = true;
		MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
		PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
		ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
		ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
	}

	/// <summary>
	/// Closing the prompt without buying restores the same buttons that Jugar disabled. This list
	/// must stay in step with the one in Jugar.
	/// </summary>
	public void NoEnergyPress() {
		this.SonarClick = true;
		this.MessLackEnergyPlay.SetActive (false);
		FacebookManager.Instance.YesNoEnergy = false; //Ahora si que podemos volver a pulsar cualqier boton.
		//Activamos los botones del menú principal
		this.PlayButton.gameObject.GetComponent<Image> ().raycastTarget = true;
		this.PlayButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [0].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [1].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [2].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [5].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [6].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [7].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [8].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [9].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [10].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [11].gameObject.GetComponent<Image> ().raycastTarget = true;
		this.CoversGModes [12].gameObject.GetComponent<Image> ().raycastTarget = true;
		MisionButton.gameObject.GetComponent<Image> ().raycastTarget = true;
		MisionButton_ES.gameObject.GetComponent<Image> ().raycastTarget = true;
		PanelMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
		ScrollMisiones.gameObject.GetComponent<Image> ().raycastTarget = true;
	}

	/// <summary>
	/// Missions open under the same guards as Play, and also not while a run is loading.
	/// </summary>
	public void Misiones() {
		//Desactivamos los botones del menú pricipal y lanzamos el menú de misiones
		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle && !GameLoadingExit && !FacebookManager.Instance.YesNoEnergy && !OBSANOLogo.transform.gameObject.GetComponent<Animation> ().IsPlaying("EntranceMainMenu")) { //COMPROBAMOS QUE NO HAYA MENSAJES DE CHANGE USER PENDIENTES
			//Seteamos el tiempo del mensaje a 0
			this.timerMessGModes = 0;
			//Lanzamos las misiones
			MenuMisiones = 1;
			ActivarBotonesNiveles ();
			MenuActivo = 0;
			SonarClick = true;
			this.PlayButton.SetActive (false);
			this.PlayButton_ES.SetActive (false);
			//Desactivamos los botones enmascarados
			this.CoversGModes [0].SetActive (false);
			this.CoversGModes [1].SetActive (false);
		}
	}

	/// <summary>
	/// Game modes unlock when TiempoActualTotal reaches 20. The fallback comment calls this amount
	/// hours.
	/// </summary>
	public void GameModePress() {
		if (!FacebookManager.Instance.ChangeUserSign && !FacebookManager.Instance.SaveOrLoadSign && !FacebookManager.Instance.ConectandoAGoogle) {//COMPROBAMOS QUE NO HAYA MENSAJES DE CHANGE USER PENDIENTES
			//Comprobamos si se cumplen las 20 horas
			if (this.TiempoActualTotal >= 20) {

				//Desactivamos los botones del menú pricipal y lanzamos el menú de modos de juego
				if (!GameLoadingExit && !FacebookManager.Instance.YesNoEnergy && !OBSANOLogo.transform.gameObject.GetComponent<Animation> ().IsPlaying("EntranceMainMenu")) { //COMPROBAMOS QUE NO HAYA MENSAJES DE CHANGE USER PENDIENTES
					//Lanzamos los modos de juego
					SonarClick = true;
					MenuActivo = 0;
					GameModes = 1;
					ActivarBotonesModes ();
					this.PlayButton.SetActive (false);
					this.PlayButton_ES.SetActive (false);
					//Desactivamos los botones enmascarados
					this.CoversGModes [0].SetActive (false);
					this.CoversGModes [1].SetActive (false);
					MisionButton.SetActive (false);
					MisionButton_ES.SetActive (false);
				}
			} else { //En caso de que no se cumplan las 20hs mostramos el mensaje blockeando el acceso al juego
				this.SonarNo_no = true;
				ShowingMessTime = true;
				this.timerMessGModes = 2.5f;
				this.MessGM.SetActive (true);
				if (FacebookManager.Instance.Idioma == 1) {
					this.MessGMEn.SetActive (true);
					this.MessGMEs.SetActive (false);
				} else if (FacebookManager.Instance.Idioma == 2) {
					this.MessGMEn.SetActive (false);
					this.MessGMEs.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// This shows the missions panel when MenuMisiones is 1 and hides it when it is 0. Any other
	/// value leaves the panel unchanged.
	/// </summary>
	private void ActivarBotonesNiveles() {
		if (this.MenuMisiones == 1) {
			this.BackMisiones.SetActive (true);
			this.PanelMisiones.SetActive (true);
		}
		if (this.MenuMisiones == 0) {
			this.PanelMisiones.SetActive (false);
			this.BackMisiones.SetActive (false);
		}
	}

	private void ActivarRayCastMisiones() {
		for (int i = 0; i < this.RayCastMisiones.Length; i++) {
			this.RayCastMisiones [i].gameObject.GetComponent<Image> ().raycastTarget = true;
		}
	}

	private void DesactivarRayCastMisiones() {
		for (int i = 0; i < this.RayCastMisiones.Length; i++) {
			this.RayCastMisiones [i].gameObject.GetComponent<Image> ().raycastTarget = false;
		}
	}

	/// <summary>
	/// This shows the game mode buttons when GameModes is 1. Below 70 on TiempoActualTotal, covers
	/// 2 to 4 are drawn at half alpha.
	/// </summary>
	private void ActivarBotonesModes() {
		if (this.GameModes == 1) {
			this.DM_MainTitle_EN.SetActive (true);
			this.RaceModeButton.SetActive (true);
			this.RecordsMode.SetActive (true);
			this.SpaceModeButton.SetActive (true);
			if (this.TiempoActualTotal < 70) {
				this.CoversGModes [2].transform.gameObject.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);
				this.CoversGModes [3].transform.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
				this.CoversGModes [4].transform.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
			}
		}
		// At 0, the mode buttons are hidden, but the cover colours are not reset here.
		if (this.GameModes == 0) {
			this.DM_MainTitle_EN.SetActive (false);
			this.RaceModeButton.SetActive (false);
			this.RecordsMode.SetActive (false);
			this.SpaceModeButton.SetActive (false);
		}
	}

}
