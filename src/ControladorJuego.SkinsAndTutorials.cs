/*
 * Shop, roulette, tutorial and energy-bar handlers for the game controller. Each Press handler
 * first settles any pending coin subtraction or addition by saving the final total to PlayerPrefs.
 * It then opens a yes/no purchase dialog for one item: it sets that item's Select flag, compares
 * the stored gem count with the item's price, and turns off shop scrolling and item taps.
 * ShopYesNoMenu is the shared lock that stops a second dialog from opening. The roulette handlers
 * answer a 20-gem spin prompt, SetTuto shows at most one tutorial panel, and the energy bar is
 * moved by its local y.
 */
using UnityEngine;
using com.adjust.sdk;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Soomla;
using Soomla.Store;
using Soomla.Profile;
using UnityEngine.Purchasing;

public partial class ControladorJuego : MonoBehaviour {

	////////////////DELFINES
	public void PressDolphins () {
		// ShopYesNoMenu is set true below, so later taps return here. They cannot stack dialogs or
		// overwrite the Select flag that is already set.
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			// A pending coin change is settled first. Monedas becomes MonedasIniciales minus
			// MonedasARestar (for example 500 − 120 = 380), is saved under "Monedas", and the coin
			// text goes back to size 19.
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			// Same settling for a pending addition, for example 380 + 50 = 430 saved.
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			// Each block above clears its own flag, so both flags are always false by this point.
			// The dialog therefore opens on the same tap that settled the coins.
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					// Records which item the open dialog refers to.
					SelectDolphins = true;
					// The price is 2000 gems. With 2000 or more, the purchase prompt shows in the
					// current language (1 English, 2 Spanish; any other value leaves TextoCompra
					// as it was). Below 2000, the not-enough-gems notice appears instead. The two
					// tests are exclusive, so exactly one panel opens.
					if (PlayerPrefs.GetInt("Gemas") >= 2000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 2000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					// Turns off scrolling and raycasts on every shop item and color swatch, so
					// taps behind the dialog do nothing.
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow as PressDolphins for the space-ship skin, marked by SelectSpaceShip, at 2000 gems.
	/// </summary>
	public void PressSpaceShip () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectSpaceShip = true;
					// With 1999 gems the player gets AvisoNotEnoughGems; with exactly 2000, the
					// purchase prompt.
					if (PlayerPrefs.GetInt("Gemas") >= 2000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 2000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the sun skin, marked by SelectSun, at 2000 gems with the same skin wording.
	/// </summary>
	public void PressSun () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectSun = true;
					if (PlayerPrefs.GetInt("Gemas") >= 2000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 2000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the mask skin, marked by SelectMask, at 2000 gems.
	/// </summary>
	public void PressMask () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectMask = true;
					if (PlayerPrefs.GetInt("Gemas") >= 2000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 2000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the drops skin, marked by SelectDrops, at 2000 gems.
	/// </summary>
	public void PressDrops () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectDrops = true;
					if (PlayerPrefs.GetInt("Gemas") >= 2000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 2000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the dark skull, which is priced higher at 3000 gems.
	/// </summary>
	public void PressDarkSkull () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectDarkSkull = true;
					// The threshold here is 3000, so 2500 gems, enough for the 2000-gem skins,
					// still shows the not-enough notice.
					if (PlayerPrefs.GetInt("Gemas") >= 3000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 3000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the white skull, marked by SelectWhiteSkull, at 3000 gems.
	/// </summary>
	public void PressWhiteSkull () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectWhiteSkull = true;
					if (PlayerPrefs.GetInt("Gemas") >= 3000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 3000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the pink flower, marked by SelectPinkFlower, at 3000 gems.
	/// </summary>
	public void PressPinkFlower () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectPinkFlower = true;
					if (PlayerPrefs.GetInt("Gemas") >= 3000) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Skin?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Rastro?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 3000) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}

	/// <summary>
	/// Same flow for the skin chest, which costs only 200 gems and has its own chest wording in
	/// both languages.
	/// </summary>
	public void PressSkinChest () {
		if (ShopYesNoMenu) { return; }
		if (!ShopYesNoMenu) {
			if (RestarMonedas) {
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}
			if (SumarMonedas) {
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt("Monedas", Monedas);
				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}
			if (!RestarMonedas && !SumarMonedas) {
				ShopYesNoMenu = true;
					SelectSkinChest = true;
					// For example, 150 gems shows the not-enough notice, while 200 shows the chest
					// prompt.
					if (PlayerPrefs.GetInt("Gemas") >= 200) {
						SonarClick = true;
						AvisoCompra.SetActive(true);
						if (FacebookManager.Instance.Idioma == 1) { TextoCompra.text = "Do you want to buy this Chest?"; }
						if (FacebookManager.Instance.Idioma == 2) { TextoCompra.text = "¿Quieres comprar este Cofre?"; }
					}
					if (PlayerPrefs.GetInt("Gemas") < 200) {
						SonarNo_no = true;
						AvisoNotEnoughGems.SetActive(true);
					}
					PanelItems.GetComponent<ScrollRect>().enabled = false;
					for (int i = 0; i < RaycastObjShop.Length; i++) { RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false; }
					//Colores
					for (int i = 0; i < rayCastColor.Length; i++) { rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false; }
			}
		}
	}


	/// <summary>
	/// Confirms a paid roulette spin. It plays the treasure sound, starts the spin coroutine,
	/// clears PrimerGiroDado and subtracts 20 from the stored gem count.
	/// </summary>
	public void GemRuleta_Yes () {
		PlayTreasureSound = true;
		StartCoroutine(GirarRouletteCOR());
		PrimerGiroDado = false;
		int Gemas = PlayerPrefs.GetInt("Gemas");
		PlayerPrefs.SetInt("Gemas", (Gemas - 20));
		// SpinsDone counts up to 100 and then stops. At 99 it becomes 100 and the achievement
		// check runs; at 100 neither the count changes nor the check runs.
		if (PlayerPrefs.GetInt("SpinsDone") < 100) {
			int Spins = PlayerPrefs.GetInt("SpinsDone") + 1;
			PlayerPrefs.SetInt("SpinsDone", Spins);
			FacebookManager.Instance.CheckAchiv_Spins();
		}
		// Closes the prompt, shows GoPaid again and clears Yes_No. GemRuleta_No does the same
		// close-out.
		Aviso20GemasRuleta.SetActive(false);
		GoPaid.SetActive(true);
		Yes_No = false;
	}

	/// <summary>
	/// Declines the spin: no gems are taken and no spin starts. The click sound plays only when
	/// SonidoActivado is 1.
	/// </summary>
	public void GemRuleta_No () {
		if (SonidoActivado == 1) { SonarClick = true; }
		Aviso20GemasRuleta.SetActive(false);
		GoPaid.SetActive(true);
		Yes_No = false;
	}


	/// <summary>
	/// Shows the panel for the first Tutorial flag that is set, checked in the order 0102, 0103,
	/// 0106, 0108, 0109, 0110, 0201; later flags are ignored. Idioma 1 picks the EN panel and 2 the
	/// ES panel. Any other value shows nothing.
	/// </summary>
	void SetTuto () {
		if (FacebookManager.Instance.Tutorial0102) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0102EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0102ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0103) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0103EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0103ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0106) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0106EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0106ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0108) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0108EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0108ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0109) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0109EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0109ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0110) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0110EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0110ES.SetActive(true); }
		}
		else if (FacebookManager.Instance.Tutorial0201) {
			if (FacebookManager.Instance.Idioma == 1) { Tuto0201EN.SetActive(true); }
			if (FacebookManager.Instance.Idioma == 2) { Tuto0201ES.SetActive(true); }
		}
	}

	/// <summary>
	/// Places the energy canvas at local y 0, keeping its x and z.
	/// </summary>
	public void ShowEnergyBar () {
		EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 0, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
	}

	/// <summary>
	/// Places it at local y 1050. Show and Hide differ only in this y value.
	/// </summary>
	public void HideEnergyBar () {
		EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 1050, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
	}
}
