using UnityEngine;
using UnityEngine.UI;

using System.IO; //llibreria per guardar i cargar arxius

using System.Security;
using System.Security.Cryptography;

using UnityEngine.Advertisements;

#if UNITY_PURCHASING
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing;
#endif

public partial class Main_Menu : MonoBehaviour {

	//METODOS PUBLICOS:
	public void YesPurchase()
	{
		SonarClick = true;
		SonarMonedasGanadas = true;

		if (SelectSlowx2) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 300;
			int totalSlows2 = Slows + 2;
			PlayerPrefs.SetInt("Slows", totalSlows2);
		}
		if (SelectSlowx4) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 400;
			int totalSlows4 = Slows + 4;
			PlayerPrefs.SetInt("Slows", totalSlows4);
		}
		if (SelectShieldx2) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 300;
			int totalShields2 = Shields + 2;
			PlayerPrefs.SetInt("Shields", totalShields2);
		}
		if (SelectShieldx4) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 400;
			int totalShields4 = Shields + 4;
			PlayerPrefs.SetInt("Shields", totalShields4);
		}
		if (SelectRevivesx1) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 200;
			int totalRevives1 = Revives + 1;
			PlayerPrefs.SetInt("Revives", totalRevives1);
		}
		if (SelectRevivesx2) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 350;
			int totalRevives2 = Revives + 2;
			PlayerPrefs.SetInt("Revives", totalRevives2);
		}
		if (SelectKeyx1) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 10000;
			int totalKeys1 = Keys + 1;
			PlayerPrefs.SetInt("Keys", totalKeys1);
		}
		if (SelectKeyx2) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 19000;
			int totalKeys2 = Keys + 2;
			PlayerPrefs.SetInt("Keys", totalKeys2);
		}

		if (SelectEnergyx50) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 2000;

			FacebookManager.Instance.SumarEnergy50 = true;
		}
		if (SelectEnergyx100) 
		{
			RestarMonedas = true;
			MonedasIniciales = Monedas;
			MonedasARestar = 3500;

			FacebookManager.Instance.SumarEnergyFull = true;
		}

		//Skins
		if (SelectDoubleTrace) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 500);
			PlayerPrefs.SetInt ("DoubleTraceLock", 0);
		}

		if (SelectDogSteps) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 1000);
			PlayerPrefs.SetInt ("DogStepLock", 0);
		}

		if (SelectBubles) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 1000);
			PlayerPrefs.SetInt ("BublesLock", 0);
		}

		if (SelectGhosts) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 1000);
			PlayerPrefs.SetInt ("GhostsLock", 0);
		}

		if (SelectInfinite) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 1000);
			PlayerPrefs.SetInt ("InfiniteLock", 0);
		}

		if (SelectHippie) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 1000);
			PlayerPrefs.SetInt ("HippieLock", 0);
		}

		if (SelectWings) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("WingsLock", 0);
		}

		if (SelectDolphins) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("DolphinsLock", 0);
		}

		if (SelectSpaceShip) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("SpaceShipLock", 0);
		}

		if (SelectSun) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("SunLock", 0);
		}

		if (SelectMask) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("MaskLock", 0);
		}

		if (SelectDrops) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 2000);
			PlayerPrefs.SetInt ("DropsLock", 0);
		}


		if (SelectDarkSkull) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 3000);
			PlayerPrefs.SetInt ("DarkSkullLock", 0);
		}
		if (SelectWhiteSkull) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 3000);
			PlayerPrefs.SetInt ("WhiteSkullLock", 0);
		}
		if (SelectPinkFlower) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 3000);
			PlayerPrefs.SetInt ("PinkFlowerLock", 0);
		}

		if (SelectSkinChest) 
		{
			int Gemas = PlayerPrefs.GetInt ("Gemas");
			PlayerPrefs.SetInt("Gemas", Gemas - 200);

			StartCoroutine (SkinChest.Instance.GiveSkinReward());

		}

		if (!SelectSkinChest) {
			PanelSkins.SetActive (false);
			PanelSkins.SetActive (true);
			ShopYesNoMenu = false;

			for (int i = 0; i < RaycastObjShop.Length; i++) {
				RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = true;
			}
			TracesManager.Instance.CheckInfo ();
		}

		if (PlayerPrefs.GetInt ("PurchasesDone") < 100) 
		{
			int Purchases = PlayerPrefs.GetInt ("PurchasesDone") + 1;
			PlayerPrefs.SetInt ("PurchasesDone", Purchases);
			FacebookManager.Instance.CheckAchiv_Purchase ();

		}

		SelectSlowx2 = false;
		SelectSlowx4 = false;
		SelectShieldx2 = false;
		SelectShieldx4 = false;
		SelectRevivesx1 = false;
		SelectRevivesx2 = false;
		SelectKeyx1 = false;
		SelectKeyx2 = false;
		SelectEnergyx50 = false;
		SelectEnergyx100 = false;

		SelectDoubleTrace = false; 
		SelectDogSteps = false;
		SelectBubles = false;
		SelectGhosts = false;
		SelectInfinite = false;
		SelectHippie = false;
		SelectWings = false;
		SelectDolphins = false;
		SelectSpaceShip = false;
		SelectSun = false;
		SelectMask = false;
		SelectDrops = false;
		SelectDarkSkull = false;
		SelectWhiteSkull = false;
		SelectPinkFlower = false;
		SelectSkinChest = false;

		AvisoCompra.SetActive (false);
		PanelItems.GetComponent<ScrollRect> ().enabled = true;
	}

	public void NoPurchase()
	{
		SonarClick = true;

		AvisoCompra.SetActive (false);
		ShopYesNoMenu = false;
		PanelItems.GetComponent<ScrollRect> ().enabled = true;

		for(int i = 0; i < RaycastObjShop.Length; i++) 
		{
			RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = true;
		}
		TracesManager.Instance.CheckInfo ();

		SelectSlowx2 = false;
		SelectSlowx4 = false;
		SelectShieldx2 = false;
		SelectShieldx4 = false;
		SelectRevivesx1 = false;
		SelectRevivesx2 = false;
		SelectKeyx1 = false;
		SelectKeyx2 = false;
		SelectEnergyx50 = false;
		SelectEnergyx100 = false;

		SelectDoubleTrace = false; 
		SelectDogSteps = false;
		SelectBubles = false;
		SelectGhosts = false;
		SelectInfinite = false;
		SelectHippie = false;
		SelectWings = false;
		SelectDolphins = false;
		SelectSpaceShip = false;
		SelectSun = false;
		SelectMask = false;
		SelectDrops = false;
		SelectDarkSkull = false;
		SelectWhiteSkull = false;
		SelectPinkFlower = false;
		SelectSkinChest = false;

	}

	public void OkEnough_Purchase()
	{
		SonarClick = true;

		AvisoNotEnough.SetActive (false);
		AvisoNotEnoughGems.SetActive (false);
		ShopYesNoMenu = false;
		PanelItems.GetComponent<ScrollRect> ().enabled = true;

		for(int i = 0; i < RaycastObjShop.Length; i++) 
		{
			RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = true;
		}
		TracesManager.Instance.CheckInfo ();

		SelectSlowx2 = false;
		SelectSlowx4 = false;
		SelectShieldx2 = false;
		SelectShieldx4 = false;
		SelectRevivesx1 = false;
		SelectRevivesx2 = false;
		SelectKeyx1 = false;
		SelectKeyx2 = false;
		SelectEnergyx50 = false;
		SelectEnergyx100 = false;

		SelectDoubleTrace = false; 
		SelectDogSteps = false;
		SelectBubles = false;
		SelectGhosts = false;
		SelectInfinite = false;
		SelectHippie = false;
		SelectWings = false;
		SelectDolphins = false;
		SelectSpaceShip = false;
		SelectSun = false;
		SelectMask = false;
		SelectDrops = false;
		SelectDarkSkull = false;
		SelectWhiteSkull = false;
		SelectPinkFlower = false;
		SelectSkinChest = false;

	}

	public void PressDoubleTrace()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectDoubleTrace = true;


				if(PlayerPrefs.GetInt ("Gemas") >= 500)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 500)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}
		
	public void PressDogSteps()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectDogSteps = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 1000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 1000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}

	public void PressBubles()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectBubles = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 1000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 1000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}

	public void PressGhosts()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectGhosts = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 1000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 1000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}

	public void PressInfinite()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectInfinite = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 1000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 1000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}

	public void PressHippie()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectHippie = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 1000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 1000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}

	}
		
	public void PressWings()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectWings = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 2000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 2000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}


	}

	public void PressDolphins()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectDolphins = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 2000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 2000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}


	}

	public void PressSpaceShip()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectSpaceShip = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 2000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 2000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}


	}

	public void PressSun()
	{
		if (ShopYesNoMenu) {
			return;
		}

		if (!ShopYesNoMenu) {

			if (RestarMonedas) 
			{
				Monedas = MonedasIniciales - MonedasARestar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				RestarMonedas = false;
			}

			if (SumarMonedas) 
			{
				Monedas = MonedasIniciales + MonedasASumar;
				PlayerPrefs.SetInt ("Monedas", Monedas);

				CoinsText.fontSize = 19;
				SumarMonedas = false;
			}

			if (!RestarMonedas && !SumarMonedas) 
			{			
				ShopYesNoMenu = true;
				SelectSun = true;

				if(PlayerPrefs.GetInt ("Gemas") >= 2000)
				{
					SonarClick = true;
					AvisoCompra.SetActive (true);

					if (FacebookManager.Instance.Idioma == 1) 
					{
						TextoCompra.text = "Do you want to buy this Skin?";
					}

					if (FacebookManager.Instance.Idioma == 2) 
					{
						TextoCompra.text = "¿Quieres comprar este Rastro?";
					}
				}

				if(PlayerPrefs.GetInt ("Gemas") < 2000)
				{
					SonarNo_no = true;
					AvisoNotEnoughGems.SetActive (true);

				}

				PanelItems.GetComponent<ScrollRect>().enabled = false;

				for(int i = 0; i < RaycastObjShop.Length; i++) 
				{
					RaycastObjShop [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}
				for(int i = 0; i < rayCastColor.Length; i++) 
				{
					rayCastColor [i].gameObject.GetComponent<Image> ().raycastTarget = false;
				}


			}
		}


	}
}
