/*
 * Handles the shop's item buttons, the coin pack buttons, opening the shop and the back button,
 * all through fields shared across the partial ControladorJuego. Each shop button first settles
 * any pending coin change by writing the final Monedas value to PlayerPrefs, and only then acts.
 * Item buttons raise ShopYesNoMenu and a Select flag, show either a buy prompt or a
 * not-enough-coins notice, and freeze the shop list; while ShopYesNoMenu stays true, every shop
 * button returns at once. Coin pack buttons skip the dialog and call FacebookManager. GetEnergy
 * records the camera position that BackButtonPressed restores when it closes the shop.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Soomla.Store;
using System;
using Random = UnityEngine.Random;

public partial class ControladorJuego : MonoBehaviour
{
    /// <summary>
    /// Opens the dialog for two Slows, priced at 300 coins. It checks the balance and shows a
    /// prompt but deducts nothing. SelectSlowx2 is still set when the method returns, so it marks
    /// which item the open dialog is for.
    /// </summary>
    public void PressSlowx2()
    {
        // While a buy prompt or not-enough notice is open, presses are ignored, so a second tap
        // cannot stack dialogs or set a second Select flag.
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            // RestarMonedas marks an unfinished coin decrease. Jumping Monedas straight to its
            // final value and saving it means a press in the middle of that change never leaves a
            // stale balance. Example: MonedasIniciales 1000 and MonedasARestar 300 store 700 under
            // "Monedas".
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                // Restores the counter font: 20 on the roulette counter when the roulette menu is
                // open, 19 on the shop counter when the shop is open; both can apply.
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            // Same settling for a pending increase, e.g. 1000 plus 250 stores 1250; here CoinsText
            // is reset whether or not the shop menu is open.
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            // Both flags have just been cleared above, so this branch runs on every press that got
            // past the ShopYesNoMenu guard.
            if (!RestarMonedas && !SumarMonedas)
            {
                // The dialog flag and the Select flag are raised before the price check, so they
                // are also set when only the not-enough notice appears.
                ShopYesNoMenu = true;
                SelectSlowx2 = true;

                // The comparison is inclusive: exactly 300 coins is enough to see the buy prompt.
                if (Monedas >= 300)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    // Idioma 1 gives English text and 2 gives Spanish; any other value leaves
                    // TextoCompra showing whatever it held before.
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Slows?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Ralentizadores?";
                    }
                }
                // With 299 coins or fewer the not-enough notice opens instead, with its own sound
                // flag rather than SonarClick.
                if (Monedas < 300)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                // Stops the item list from scrolling and turns off raycasts on the listed shop
                // images, so taps cannot reach the shop behind the dialog. Every entry in both
                // arrays must carry an Image, or the raycastTarget assignment throws.
                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as PressSlowx2 for four Slows, priced at 400 coins, and it sets SelectSlowx4
    /// instead.
    /// </summary>
    public void PressSlowx4()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            // Settles a pending coin decrease before anything else, exactly as the other shop
            // buttons do.
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectSlowx4 = true;

                // Example: 350 coins fail this check and open the not-enough notice; 400 or more
                // open the buy prompt.
                if (Monedas >= 400)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 4 Slows?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 4 Ralentizadores?";
                    }
                }
                if (Monedas < 400)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                // Locks the item list and shop images behind the dialog, as in PressSlowx2.
                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Dialog for two Shields at 300 coins, the same price as two Slows, marking SelectShieldx2.
    /// </summary>
    public void PressShieldx2()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            // A pending coin increase is finished here too, so the price check below sees the
            // final balance.
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectShieldx2 = true;

                // With 300 coins or more the buy prompt appears; nothing is subtracted until some
                // other step acts on SelectShieldx2.
                if (Monedas >= 300)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Shields?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Escudos?";
                    }
                }
                if (Monedas < 300)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Dialog for four Shields at 400 coins, marking SelectShieldx4.
    /// </summary>
    public void PressShieldx4()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectShieldx4 = true;

                // Compared after settling, so a balance still counting up to 400 already passes.
                if (Monedas >= 400)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 4 Shields?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 4 Escudos?";
                    }
                }
                if (Monedas < 400)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Dialog for one Revive at 200 coins, the lowest price among the item buttons here.
    /// </summary>
    public void PressRevivex1()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                // Raised in both outcomes, so a player with 150 coins also ends up with the dialog
                // flag set and the shop frozen.
                ShopYesNoMenu = true;
                SelectRevivesx1 = true;

                // Example: 200 coins pass and show the prompt, 199 fall through to the notice
                // below.
                if (Monedas >= 200)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 1 Revive?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 1 Revivir?";
                    }
                }
                if (Monedas < 200)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
        
    }

    /// <summary>
    /// Dialog for two Revives at 350 coins, 50 fewer than two single Revives bought at 200 each.
    /// </summary>
    public void PressRevivex2()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectRevivesx2 = true;

                // The threshold is 350 for both branches, so exactly one of the prompt or the
                // notice appears.
                if (Monedas >= 350)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Revives?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Revivir?";
                    }
                }
                if (Monedas < 350)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }

    }

    /// <summary>
    /// Dialog for one Key at 10000 coins, marking SelectKeyx1.
    /// </summary>
    public void PressKeyx1()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectKeyx1 = true;

                // Example: 9999 coins open the not-enough notice; 10000 open the prompt.
                if (Monedas >= 10000)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 1 Key?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 1 Llave?";
                    }
                }
                if (Monedas < 10000)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }

    }

    /// <summary>
    /// Dialog for two Keys at 19000 coins, 1000 fewer than two single Keys.
    /// </summary>
    public void PressKeyx2()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectKeyx2 = true;

                // Between 10000 and 18999 coins the player can afford one Key but gets the
                // not-enough notice here.
                if (Monedas >= 19000)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 2 Keys?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 2 Llaves?";
                    }
                }
                if (Monedas < 19000)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }

    }

    /// <summary>
    /// Dialog for 50% Energy at 2000 coins, marking SelectEnergyx50.
    /// </summary>
    public void PressEnergyx50()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectEnergyx50 = true;

                // The prompt text shows the percentage, not a count as the other items do.
                if (Monedas >= 2000)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 50% Energy?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 50% de Energia?";
                    }
                }
                if (Monedas < 2000)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Dialog for 100% Energy at 3500 coins, marking SelectEnergyx100.
    /// </summary>
    public void PressEnergyx100()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                ShopYesNoMenu = true;
                SelectEnergyx100 = true;

                // 3500 is 500 less than two 50% purchases at 2000 each.
                if (Monedas >= 3500)
                {
                    SonarClick = true;
                    AvisoCompra.SetActive(true);
                    if (FacebookManager.Instance.Idioma == 1)
                    {
                        TextoCompra.text = "Do you want to buy 100% Energy?";
                    }
                    if (FacebookManager.Instance.Idioma == 2)
                    {
                        TextoCompra.text = "¿Quieres comprar 100% de Energia?";
                    }
                }
                if (Monedas < 3500)
                {
                    SonarNo_no = true;
                    AvisoNotEnough.SetActive(true);
                }

                PanelItems.GetComponent<ScrollRect>().enabled = false;
                for (int i = 0; i < RaycastObjShop.Length; i++)
                {
                    RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
                for (int i = 0; i < rayCastColor.Length; i++)
                {
                    rayCastColor[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }

    }

    /// <summary>
    /// Coin pack 1: settles any pending coin change, plays the click and calls
    /// FacebookManager.BuyCoins1. No dialog opens, ShopYesNoMenu stays false and no coin balance is
    /// checked, so the shop stays usable during the call.
    /// </summary>
    public void PressCoins1()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            // Settling first means the balance shown and stored is final before the purchase call
            // starts.
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                SonarClick = true;

                // Whatever this call adds to the balance is handled inside FacebookManager, not in
                // this method.
                FacebookManager.Instance.BuyCoins1();
            }
        }
    }

    /// <summary>
    /// Coin pack 2; same flow as PressCoins1 but calls BuyCoins2.
    /// </summary>
    public void PressCoins2()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                SonarClick = true;

                FacebookManager.Instance.BuyCoins2();
            }
        }
    }

    /// <summary>
    /// Coin pack 3; same flow, calls BuyCoins3.
    /// </summary>
    public void PressCoins3()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                SonarClick = true;

                FacebookManager.Instance.BuyCoins3();
            }
        }
    }

    /// <summary>
    /// Coin pack 4; same flow, calls BuyCoins4.
    /// </summary>
    public void PressCoins4()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                SonarClick = true;

                FacebookManager.Instance.BuyCoins4();
            }
        }
    }

    /// <summary>
    /// Coin pack 5; same flow, calls BuyCoins5.
    /// </summary>
    public void PressCoins5()
    {
        if (ShopYesNoMenu)
            return;

        if (!ShopYesNoMenu)
        {
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;
            }
            if (!RestarMonedas && !SumarMonedas)
            {
                SonarClick = true;
                FacebookManager.Instance.BuyCoins5();
            }
        }
    }
    /// <summary>
    /// Opens the shop: saves where the camera is, sets ShopMenu and activates the items, coins and
    /// skins panels along with the shop panel itself.
    /// </summary>
    public void GetEnergy()
    {
        // Only X and Y are stored; BackButtonPressed puts the camera back at these values while
        // keeping its current Z. If the shop is closed without this having run, the stored values
        // may not match any earlier position.
        PosicionCamaraX = Camara.transform.gameObject.transform.position.x;
        PosicionCamaraY = Camara.transform.gameObject.transform.position.y;

        // ShopMenu is what routes the back button into its shop branch below.
        ShopMenu = true;
        PanelItems.SetActive(true);
        PanelCoins.SetActive(true);
        PanelSkins.SetActive(true);
        PanelShop.SetActive(true);
    }
    /// <summary>
    /// Back button handler. It closes the shop when no dialog is open, or otherwise closes the
    /// roulette when nothing there is in progress. At most one branch runs, because each ends with
    /// a return.
    /// </summary>
    void BackButtonPressed()
    {
        // Back does nothing at all, not even the click sound, while any of the three first-time
        // tutorials is showing.
        if (FacebookManager.Instance.ShowingFirstGameOverTuto|| FacebookManager.Instance.ShowingFirstRouletteTuto || FacebookManager.Instance.ShowingFirstShopTuto)
        {
            return;
        }
        // The click sound plays only when SonidoActivado is exactly 1, and it plays even if
        // neither branch below closes anything.
        if (SonidoActivado == 1)
        {
            SonarClick = true;
        }


        // With a shop dialog open this branch is skipped, and the press falls through to the
        // roulette check.
        if (ShopMenu && !ShopYesNoMenu)
        {
            // Pending coin changes are settled before the shop closes, so the stored balance is
            // final when the shop panels hide.
            if (RestarMonedas)
            {
                Monedas = MonedasIniciales - MonedasARestar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                if (RouletteMenu)
                {
                    RouletteCoinsText.fontSize = 20;
                }
                if (ShopMenu)
                {
                    CoinsText.fontSize = 19;
                }
                RestarMonedas = false;
            }
            if (SumarMonedas)
            {
                Monedas = MonedasIniciales + MonedasASumar;
                PlayerPrefs.SetInt("Monedas", Monedas);
                CoinsText.fontSize = 19;
                SumarMonedas = false;

            }
            // Both flags were just cleared, so the shop always closes once this branch is entered.
            if (!RestarMonedas && !SumarMonedas)
            {
                HideShopMenu();
                // Restores the X and Y saved by GetEnergy and keeps the camera's present Z.
                Camara.transform.gameObject.transform.position = new Vector3(PosicionCamaraX, PosicionCamaraY, Camara.transform.position.z);

                // Refreshes the labels after the shop closes.
                SetLable();
            }
            // Returning here keeps a single press from also closing the roulette.
            return;
        }
        if (FacebookManager.Instance.ShowingFirstRouletteTuto == false)
        {
            // Back is ignored while a prize is being given, its animation is being checked, the
            // wheel is spinning or a yes/no choice is open.
            if (RouletteMenu && !DarPremio && !RevisarAnimPremio && !GirarRoulette && !Yes_No)
            {
                // A pending roulette prize is always 200 coins, added to MonedasIniciales rather
                // than MonedasASumar. Example: 500 initial coins store 700.
                if (SumarMonedasPremio)
                {
                    Monedas = MonedasIniciales + 200;
                    PlayerPrefs.SetInt("Monedas", Monedas);
                    RouletteCoinsText.fontSize = 20;
                    SumarMonedasPremio = false;
                }
                // The flag was cleared just above, so the roulette closes on every press that
                // reaches this branch.
                if (!SumarMonedasPremio)
                {
                    // Resets the back button to its unselected scale before the menu hides.
                    BackButton.transform.gameObject.transform.localScale = new Vector2(NoSeleccionado, NoSeleccionado);
                    HideRouletteMenu();
                }
                // Refreshes the labels after the roulette closes.
                SetLable();
                return;
            }

        }    
    }
    /// <summary>
    /// Used in the first shop tutorial: charges 200 gems, starts the skin reward and ends the
    /// tutorial, then closes the prompt and unfreezes the item list.
    /// </summary>
    public void PurchaseSkinTuto()
    {
        // Reads and writes the "Gemas" key directly; nothing here checks the balance first.
        // Example: 250 gems become 50.
        int GemasToRestart = PlayerPrefs.GetInt("Gemas");
        PlayerPrefs.SetInt("Gemas", GemasToRestart - 200);
        // The reward runs as a coroutine over later frames, so the tutorial flags below are
        // already set before it finishes.
        StartCoroutine(SkinChest.Instance.GiveSkinReward());
        // Ending the tutorial here also lifts the block on BackButtonPressed, once no other
        // tutorial is showing.
        FacebookManager.Instance.EndShopTutoPressed = true;
        FacebookManager.Instance.ShowingFirstShopTuto = false;
        // Re-enables scrolling that the item buttons turned off. The image raycasts those buttons
        // disabled are not turned back on here.
        AvisoCompra.SetActive(false);
        PanelItems.GetComponent<ScrollRect>().enabled = true;
    }

}
