/*
 * Runs the game controller's confirm, cancel and trail-shop buttons for the shop, roulette and
 * game-over prompts. A Press* handler settles any staged coin change, checks the stored gem
 * balance, sets one Select* flag and locks the shop's scrolling and raycasts while a buy prompt or
 * not-enough notice is open. YesPurchase then charges and grants whatever the flags name, and
 * NoPurchase and OkEnough_Purchase unlock the shop and clear every flag. Coin prices are only
 * staged by YesPurchase, through MonedasIniciales, MonedasARestar and RestarMonedas, and the next
 * Press* call writes the new Monedas to PlayerPrefs. YesButton, NoButton and NoReviveButton drive
 * the revive, restart and exit prompt, and RevisarSiHayVid turns the gem chest on or off by
 * rewarded-video availability.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ControladorJuego : MonoBehaviour
{
    /// <summary>
    /// Applies every Select* flag a Press* handler set, then clears them all and closes the buy
    /// prompt. The checks are separate ifs, not else-ifs. If two coin items were flagged, both
    /// counters grow, and MonedasARestar keeps the price from the later block. Gem prices are taken
    /// at once, with no balance check here. A Press* handler opens this prompt only when Gemas
    /// covers the price.
    /// </summary>
    public void YesPurchase()
    {
        SonarClick = true;
        SonarMonedasGanadas = true;

        if (SelectSlowx2)
        {
            this.RestarMonedas = true;
            // The coin balance is snapshotted now and deducted later. With Monedas 1000, the next
            // Press* call sets Monedas to 1000 - 300 = 700.
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 300;
            // The new count is the cached Slows field plus 2, not the stored value plus 2. The
            // field must therefore match PlayerPrefs when this runs. The same holds for Shields,
            // Revives and Keys below.
            PlayerPrefs.SetInt("Slows", this.Slows + 2);
        }
        if (SelectSlowx4)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 400;
            PlayerPrefs.SetInt("Slows", this.Slows + 4);
        }
        if (SelectShieldx2)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 300;
            PlayerPrefs.SetInt("Shields", this.Shields + 2);
        }
        if (SelectShieldx4)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 400;
            PlayerPrefs.SetInt("Shields", this.Shields + 4);
        }
        if (SelectRevivesx1)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 200;
            PlayerPrefs.SetInt("Revives", this.Revives + 1);
        }
        if (SelectRevivesx2)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 350;
            PlayerPrefs.SetInt("Revives", this.Revives + 2);
        }
        if (SelectKeyx1)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            // Keys are the dearest coin items: 10000 for one, and 19000 for two in the next block.
            this.MonedasARestar = 10000;
            PlayerPrefs.SetInt("Keys", this.Keys + 1);
        }
        if (SelectKeyx2)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 19000;
            PlayerPrefs.SetInt("Keys", this.Keys + 2);
        }
        if (SelectEnergyx50)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 2000;
            // Energy packs write no PlayerPrefs count. Besides staging the price, their only
            // effect is raising SumarEnergy50 (or SumarEnergyFull below) on the FacebookManager
            // singleton.
            FacebookManager.Instance.SumarEnergy50 = true;
        }
        if (SelectEnergyx100)
        {
            this.RestarMonedas = true;
            this.MonedasIniciales = this.Monedas;
            this.MonedasARestar = 3500;
            FacebookManager.Instance.SumarEnergyFull = true;
        }
        if (SelectDoubleTrace)
        {
            // Gem items are paid immediately. The stored Gemas value is read and rewritten minus
            // the price (500 here; 1000, 2000 or 3000 below), and the item's lock key is set to 0.
            // These prices must equal the thresholds in the matching Press* handlers.
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 500);
            PlayerPrefs.SetInt("DoubleTraceLock", 0);
        }
        if (SelectDogSteps)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 1000);
            PlayerPrefs.SetInt("DogStepLock", 0);
        }
        if (SelectBubles)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 1000);
            PlayerPrefs.SetInt("BublesLock", 0);
        }
        if (SelectGhosts)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 1000);
            PlayerPrefs.SetInt("GhostsLock", 0);
        }
        if (SelectInfinite)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 1000);
            PlayerPrefs.SetInt("InfiniteLock", 0);
        }
        if (SelectHippie)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 1000);
            PlayerPrefs.SetInt("HippieLock", 0);
        }
        if (SelectWings)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("WingsLock", 0);
        }
        if (SelectDolphins)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("DolphinsLock", 0);
        }
        if (SelectSpaceShip)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("SpaceShipLock", 0);
        }
        if (SelectSun)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("SunLock", 0);
        }
        if (SelectMask)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("MaskLock", 0);
        }
        if (SelectDrops)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 2000);
            PlayerPrefs.SetInt("DropsLock", 0);
        }
        if (SelectDarkSkull)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 3000);
            PlayerPrefs.SetInt("DarkSkullLock", 0);
        }
        if (SelectWhiteSkull)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 3000);
            PlayerPrefs.SetInt("WhiteSkullLock", 0);
        }
        if (SelectPinkFlower)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 3000);
            PlayerPrefs.SetInt("PinkFlowerLock", 0);
        }
        // The skin chest costs 200 gems, and its reward is handed out by a SkinChest coroutine.
        // The coroutine is started on this component, so Unity stops it if this object is disabled
        // or destroyed.
        if (this.SelectSkinChest)
        {
            PlayerPrefs.SetInt("Gemas", PlayerPrefs.GetInt("Gemas") - 200);
            StartCoroutine(SkinChest.Instance.GiveSkinReward());
        }
        // For every other selection, the skins panel is switched off and on, so Unity runs
        // OnDisable then OnEnable on its components. The shop is then unlocked. When the chest was
        // the selection, this block is skipped, and ShopYesNoMenu and the RaycastObjShop targets
        // keep their current values.
        if (!this.SelectSkinChest)
        {
            this.PanelSkins.SetActive(false);
            this.PanelSkins.SetActive(true);
            this.ShopYesNoMenu = false;
            for (int i = 0; i < this.RaycastObjShop.Length; i++)
            {
                this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = true;
            }
            TracesManager.Instance.CheckInfo();
        }
        // PurchasesDone counts up to 100 and then stops. The achievement check runs only on calls
        // that raised it. A missing key reads as 0, so the first purchase stores 1.
        if (PlayerPrefs.GetInt("PurchasesDone") < 100)
        {
            int value = PlayerPrefs.GetInt("PurchasesDone") + 1;
            PlayerPrefs.SetInt("PurchasesDone", value);
            FacebookManager.Instance.CheckAchiv_Purchase();
        }
        // All Select* flags are cleared so no choice carries over into the next prompt.
        this.SelectSlowx2 = false;
        this.SelectSlowx4 = false;
        this.SelectShieldx2 = false;
        this.SelectShieldx4 = false;
        this.SelectRevivesx1 = false;
        this.SelectRevivesx2 = false;
        this.SelectKeyx1 = false;
        this.SelectKeyx2 = false;
        this.SelectEnergyx50 = false;
        this.SelectEnergyx100 = false;

        this.SelectDoubleTrace = false;
        this.SelectDogSteps = false;
        this.SelectBubles = false;
        this.SelectGhosts = false;
        this.SelectInfinite = false;
        this.SelectHippie = false;
        this.SelectWings = false;
        this.SelectDolphins = false;
        this.SelectSpaceShip = false;
        this.SelectSun = false;
        this.SelectMask = false;
        this.SelectDrops = false;
        this.SelectDarkSkull = false;
        this.SelectWhiteSkull = false;
        this.SelectPinkFlower = false;

        this.SelectSkinChest = false;
        // Scrolling, which the Press* handler switched off, is turned back on together with hiding
        // the prompt.
        this.AvisoCompra.SetActive(false);
        this.PanelItems.GetComponent<ScrollRect>().enabled = true;        
    }
    
    /// <summary>
    /// Cancels the buy prompt without charging or granting anything. It unlocks the shop and lets
    /// TracesManager refresh. RestarMonedas is not touched, so a deduction staged by an earlier
    /// YesPurchase stays pending until the next Press* call.
    /// </summary>
    public void NoPurchase()
    {
        SonarClick = true;
        this.AvisoCompra.SetActive(false);
        this.ShopYesNoMenu = false;
        this.PanelItems.GetComponent<ScrollRect>().enabled = true;

        for (int i = 0; i < this.RaycastObjShop.Length; i++)
        {
            this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = true;
        }
        TracesManager.Instance.CheckInfo();

        // Same full reset of the selection flags as in YesPurchase.
        this.SelectSlowx2 = false;
        this.SelectSlowx4 = false;
        this.SelectShieldx2 = false;
        this.SelectShieldx4 = false;
        this.SelectRevivesx1 = false;
        this.SelectRevivesx2 = false;
        this.SelectKeyx1 = false;
        this.SelectKeyx2 = false;
        this.SelectEnergyx50 = false;
        this.SelectEnergyx100 = false;

        this.SelectDoubleTrace = false;
        this.SelectDogSteps = false;
        this.SelectBubles = false;
        this.SelectGhosts = false;
        this.SelectInfinite = false;
        this.SelectHippie = false;
        this.SelectWings = false;
        this.SelectDolphins = false;
        this.SelectSpaceShip = false;
        this.SelectSun = false;
        this.SelectMask = false;
        this.SelectDrops = false;
        this.SelectDarkSkull = false;
        this.SelectWhiteSkull = false;
        this.SelectPinkFlower = false;

        this.SelectSkinChest = false;
    }

    /// <summary>
    /// Closes both not-enough notices, the coin one and the gem one. The Press* handler sets its
    /// Select* flag even when the price is not met, so this reset matters on that path too. Yes_No
    /// is lowered as well.
    /// </summary>
    public void OkEnough_Purchase()
    {
        SonarClick = true;
        this.AvisoNotEnough.SetActive(false);
        this.AvisoNotEnoughGems.SetActive(false);
        Debug.Log("quiatr aviso");
        this.ShopYesNoMenu = false;
        this.Yes_No = false;
        // In the roulette menu, GoPaid is shown when the notice closes.
        if (this.RouletteMenu == true)
        {
            this.GoPaid.SetActive(true);
        }
        this.PanelItems.GetComponent<ScrollRect>().enabled = true;

        // Only the RaycastObjShop images are re-enabled here; the rayCastColor images are not
        // touched by this method.
        for (int i = 0; i < this.RaycastObjShop.Length; i++)
        {
            this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = true;
        }
        TracesManager.Instance.CheckInfo();

        this.SelectSlowx2 = false;
        this.SelectSlowx4 = false;
        this.SelectShieldx2 = false;
        this.SelectShieldx4 = false;
        this.SelectRevivesx1 = false;
        this.SelectRevivesx2 = false;
        this.SelectKeyx1 = false;
        this.SelectKeyx2 = false;
        this.SelectEnergyx50 = false;
        this.SelectEnergyx100 = false;

        this.SelectDoubleTrace = false;
        this.SelectDogSteps = false;
        this.SelectBubles = false;
        this.SelectGhosts = false;
        this.SelectInfinite = false;
        this.SelectHippie = false;
        this.SelectWings = false;
        this.SelectDolphins = false;
        this.SelectSpaceShip = false;
        this.SelectSun = false;
        this.SelectMask = false;
        this.SelectDrops = false;
        this.SelectDarkSkull = false;
        this.SelectWhiteSkull = false;
        this.SelectPinkFlower = false;

        this.SelectSkinChest = false;
    }

    /// <summary>
    /// Starts a roulette spin only when no prize is being given or checked, no spin is running and
    /// no yes/no prompt is open. Otherwise the tap is ignored.
    /// </summary>
    public void SpinForFree()
    {
        if (!this.DarPremio && !this.RevisarAnimPremio && !this.GirarRoulette && !this.Yes_No)
        {
            if (this.SonidoActivado == 1)
            {
                SonarClick = true;
            }
            // A pending 200-coin prize is settled from the snapshot first. With MonedasIniciales
            // 1000, Monedas becomes 1200 and is saved, and the roulette coin text goes to size 20
            // (0x14). Clearing the flag lets the next if run in the same call, so one tap both
            // banks the prize and spins.
            if (this.SumarMonedasPremio)
            {
                this.Monedas = this.MonedasIniciales + 200;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.RouletteCoinsText.fontSize = 0x14;
                this.SumarMonedasPremio = false;
            }
            if (!this.SumarMonedasPremio)
            {
                // PrimerGiroDado is lowered after the spin coroutine is started. The coroutine
                // runs until its first yield before StartCoroutine returns.
                StartCoroutine(this.GirarRouletteCOR());
                this.PrimerGiroDado = false;
                // GuardarTime is sent to the object tagged ControladorRuleta.
                // FindGameObjectWithTag returns null when no object carries that tag, and this
                // line then throws.
                GameObject.FindGameObjectWithTag("ControladorRuleta").SendMessage("GuardarTime");
                // SpinsDone is capped at 100, the same way as PurchasesDone.
                if (PlayerPrefs.GetInt("SpinsDone") < 100)
                {
                    PlayerPrefs.SetInt("SpinsDone", PlayerPrefs.GetInt("SpinsDone") + 1);
                    FacebookManager.Instance.CheckAchiv_Spins();
                }
            }
            // Finishing the first-roulette tutorial lowers its flag and stores FirstRoulleteDone =
            // 1 in PlayerPrefs.
            if (FacebookManager.Instance.ShowingFirstRouletteTuto)
            {
                FacebookManager.Instance.ShowingFirstRouletteTuto = false;
                FacebookManager.Instance.FirstRoulleteDone = 1;
                PlayerPrefs.SetInt("FirstRoulleteDone", FacebookManager.Instance.FirstRoulleteDone);
            }
        }
    }

    /// <summary>
    /// Confirms the shared yes/no prompt. The action is chosen by flag in the order ReviveSelect,
    /// YesReStartSelect, YesSalirSelect, so at most one runs per tap. With none set, the tap does
    /// nothing.
    /// </summary>
    public void YesButton()
    {
        if (this.ReviveSelect == true)
        {
            if (this.SonidoActivado == 1)
            {
                SonarClick = true;
            }
            // One revive is spent from the cached Revives field before Revivir runs. With Revives
            // 3, the stored value becomes 2.
            PlayerPrefs.SetInt("Revives", this.Revives - 1);
            this.Revivir();
            this.Yes_No = false;
            this.AvisoYesNo.SetActive(false);
            this.TextoAviso.text = string.Empty;
            // If this revive ends the first game-over tutorial, that is saved as FirstGameOverDone
            // = 1. This is the only place in this code that lowers ShowingFirstGameOverTuto.
            if (FacebookManager.Instance.ShowingFirstGameOverTuto)
            {
                FacebookManager.Instance.ShowingFirstGameOverTuto = false;
                FacebookManager.Instance.FirstGameOverDone = 1;
                PlayerPrefs.SetInt("FirstGameOverDone", FacebookManager.Instance.FirstGameOverDone);
            }
            this.ReviveSelect = false;
        }
        else if (this.YesReStartSelect)
        {
            if (this.SonidoActivado == 1)
            {
                SonarClick = true;
            }
            this.YesReStartSelect = false;
            this.Yes_No = false;
            this.AvisoYesNo.SetActive(false);
            this.TextoAviso.text = string.Empty;
            // The two checks are complementary, so exactly one scene load is requested: Endless_01
            // for the endless level, LevelScene otherwise. The flags and prompt are reset before
            // the load request.
            if (this.EstNivelEndless_01)
            {
                SceneManager.LoadScene("Endless_01");
            }
            if (!this.EstNivelEndless_01)
            {
                SceneManager.LoadScene("LevelScene");
            }
        }
        else if (this.YesSalirSelect)
        {
            if (this.SonidoActivado == 1)
            {
                SonarClick = true;
            }
            this.Yes_No = false;
            this.AvisoYesNo.SetActive(false);
            this.TextoAviso.text = string.Empty;
            // Exit raises the music-stop and exit-loading flags around LoadingExitFinished, then
            // has FacebookManager save progress.
            this.QuitarMusicGO = true;
            this.LoadingExitFinished();
            this.GameLoadingExit = true;
            FacebookManager.Instance.SaveProgress();
        }
    }

    /// <summary>
    /// Closes the prompt without acting and clears the revive and restart choices and the prompt
    /// text.
    /// </summary>
    public void NoButton()
    {
        if (this.SonidoActivado == 1)
        {
            SonarClick = true;
        }
        this.Yes_No = false;
        this.AvisoYesNo.SetActive(false);
        this.YesReStartSelect = false;
        this.ReviveSelect = false;
        this.TextoAviso.text = string.Empty;
    }

    /// <summary>
    /// Declining a revive is refused while the first game-over tutorial is showing. That tutorial
    /// can only be left through YesButton's revive branch.
    /// </summary>
    public void NoReviveButton()
    {
        if (FacebookManager.Instance.ShowingFirstGameOverTuto)
        {
            return;
        }
        this.ReviveSelect = false;
        this.ReviveTitle.SetActive(false);
        this.Revive.SetActive(false);
        this.NoRevive.SetActive(false);
        // After hiding the revive offer, JuegoIniciadoEn is lowered on FacebookManager before
        // SegundoGameOver runs the next game-over stage.
        FacebookManager.Instance.JuegoIniciadoEn = false;
        if (this.SonidoActivado == 1)
        {
            SonarClick = true;
        }
        this.SegundoGameOver();
    }

    /// <summary>
    /// Decides whether a rewarded video can be offered, and enables the gem chest through
    /// ChestsManager if so or disables it if not. Four cached FacebookManager flags record which
    /// placement was found ready.
    /// </summary>
    private void RevisarSiHayVid()
    {
        // If any flag is already set, the chest is enabled without querying the ad networks again.
        if (FacebookManager.Instance.UA_x3 || FacebookManager.Instance.UA_rev || FacebookManager.Instance.AC_x3 || FacebookManager.Instance.AC_rev)
        {
            ChestsManager.Instance.GemChestEna();
            Debug.Log("hay div");
        }
        else
        {
            // Otherwise the placements are tried in a fixed order: Unity Ads x3-coins, Unity Ads
            // revive, then the AdColony V4VC checks for the same two. The first ready placement
            // sets its own flag and enables the chest, and the later ones are not queried.
            if (Advertisement.IsReady(FacebookManager.Instance.UA_X3Coins))
            {
                Debug.Log("hay div");
                FacebookManager.Instance.UA_x3 = true;
                ChestsManager.Instance.GemChestEna();
            }
            else if (Advertisement.IsReady(FacebookManager.Instance.UA_ReviveVid))
            {
                Debug.Log("hay div");
                FacebookManager.Instance.UA_rev = true;
                ChestsManager.Instance.GemChestEna();
            }
            else if (AdColony.IsV4VCAvailable(FacebookManager.Instance.AC_X3Coins))
            {
                Debug.Log("hay div");
                FacebookManager.Instance.AC_x3 = true;
                ChestsManager.Instance.GemChestEna();
            }
            else if (AdColony.IsV4VCAvailable(FacebookManager.Instance.AC_ReviveVid))
            {
                Debug.Log("hay div");
                FacebookManager.Instance.AC_rev = true;
                ChestsManager.Instance.GemChestEna();
            }
            else if (!Advertisement.IsReady(FacebookManager.Instance.UA_X3Coins) && !Advertisement.IsReady(FacebookManager.Instance.UA_ReviveVid) && !AdColony.IsV4VCAvailable(FacebookManager.Instance.AC_X3Coins) && !AdColony.IsV4VCAvailable(FacebookManager.Instance.AC_ReviveVid))
            {
                // This is reached only when all four flags were false and no placement reported
                // ready, and it is the only place here that clears them. Its guard queries each
                // placement again instead of being a plain else. If an ad turns ready between
                // those checks, no branch runs and the chest stays as it was.
                FacebookManager.Instance.UA_x3 = false;
                FacebookManager.Instance.UA_rev = false;
                FacebookManager.Instance.AC_x3 = false;
                FacebookManager.Instance.AC_rev = false;
                Debug.Log(" no hay div");
                ChestsManager.Instance.GemChestDisa();
            }
        }
    }

    /// <summary>
    /// Opens the buy prompt for the 500-gem DoubleTrace trail, or the not-enough-gems notice.
    /// Ignored while a shop prompt is open. It first settles any staged coin change. For example,
    /// MonedasIniciales 1500 and MonedasARestar 400 leave Monedas at 1100, which is saved to
    /// PlayerPrefs.
    /// </summary>
    public void PressDoubleTrace()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);

                // Unlike the other Press* handlers, this one sizes the coin text by the open menu:
                // roulette text 20 or shop text 19.
                if (this.RouletteMenu == true)
                {
                    this.RouletteCoinsText.fontSize = 0x14;
                }
                if (this.ShopMenu == true)
                {
                    this.CoinsText.fontSize = 19;
                }
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            // Both settle blocks clear their own flags, so this condition holds on every call past
            // the ShopYesNoMenu guard. The prompt therefore opens in the same tap that settles
            // coins.
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                // The prompt lock and the selection are set before the balance check, so the flag
                // is also set on the not-enough path.
                this.ShopYesNoMenu = true;
                this.SelectDoubleTrace = true;
                // Gemas reads as 0 when the key was never saved, so a new player gets the notice.
                // Exactly 500 passes and 499 fails. This threshold must equal the 500 that
                // YesPurchase deducts.
                if (PlayerPrefs.GetInt("Gemas") >= 500)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    // Text is set only for Idioma 1 and 2. Any other value leaves whatever text
                    // the prompt last held.
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 500)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                // Scrolling and the raycasts of both button arrays are switched off, so taps reach
                // only the prompt. The confirm and cancel handlers restore scrolling and the
                // RaycastObjShop targets.
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as PressDoubleTrace for the DogSteps trail at 1000 gems. Here a settled coin
    /// change always sets CoinsText to size 19.
    /// </summary>
    public void PressDogSteps()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);

                this.CoinsText.fontSize = 0x13;

                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                // A staged coin gain settles the same way: MonedasIniciales 800 plus MonedasASumar
                // 200 gives 1000.
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectDogSteps = true;
                // The 1000 here and the 1000 YesPurchase takes for DogSteps must change together.
                if (PlayerPrefs.GetInt("Gemas") >= 1000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 1000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow for the Bubles trail at 1000 gems. Only one of the two settle blocks normally has
    /// work, but both are checked on every call.
    /// </summary>
    public void PressBubles()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);

                this.CoinsText.fontSize = 0x13;
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectBubles = true;
                // With 1000 stored gems the buy prompt opens. With 999 the notice opens, and
                // SelectBubles stays set until OkEnough_Purchase clears it.
                if (PlayerPrefs.GetInt("Gemas") >= 1000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 1000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow for the Ghosts trail, priced at 1000 gems in both this check and YesPurchase.
    /// </summary>
    public void PressGhosts()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectGhosts = true;
                if (PlayerPrefs.GetInt("Gemas") >= 1000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 1000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow for the Infinite trail at 1000 gems.
    /// </summary>
    public void PressInfinite()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectInfinite = true;
                // Gemas is read twice, once per check. The two ranges do not overlap, so exactly
                // one of the prompt and the notice is activated.
                if (PlayerPrefs.GetInt("Gemas") >= 1000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 1000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow for the Hippie trail at 1000 gems.
    /// </summary>
    public void PressHippie()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectHippie = true;
                if (PlayerPrefs.GetInt("Gemas") >= 1000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 1000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }

    /// <summary>
    /// Same flow for the Wings trail, the first in the 2000-gem tier.
    /// </summary>
    public void PressWings()
    {
        if (!this.ShopYesNoMenu)
        {
            if (this.RestarMonedas)
            {
                this.Monedas = this.MonedasIniciales - this.MonedasARestar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.RestarMonedas = false;
            }
            if (this.SumarMonedas)
            {
                this.Monedas = this.MonedasIniciales + this.MonedasASumar;
                PlayerPrefs.SetInt("Monedas", this.Monedas);
                this.CoinsText.fontSize = 0x13;
                this.SumarMonedas = false;
            }
            if (!this.RestarMonedas && !this.SumarMonedas)
            {
                this.ShopYesNoMenu = true;
                this.SelectWings = true;
                // With 1999 stored gems the notice opens; with 2000 the prompt opens, and
                // YesPurchase then leaves 0.
                if (PlayerPrefs.GetInt("Gemas") >= 2000)
                {
                    SonarClick = true;
                    this.AvisoCompra.SetActive(true);
                    if ((FacebookManager.Instance.Idioma == 1))
                    {
                        this.TextoCompra.text = "Do you want to buy this Skin?";
                    }
                    if ((FacebookManager.Instance.Idioma == 2))
                    {
                        this.TextoCompra.text = "¿Quieres comprar este Rastro?";
                    }
                }
                if (PlayerPrefs.GetInt("Gemas") < 2000)
                {
                    SonarNo_no = true;
                    this.AvisoNotEnoughGems.SetActive(true);
                }
                this.PanelItems.GetComponent<ScrollRect>().enabled = false;

                for (int i = 0; i < this.RaycastObjShop.Length; i++)
                {
                    this.RaycastObjShop[i].gameObject.GetComponent<Image>().raycastTarget = false;
                }

                for (int j = 0; j < this.rayCastColor.Length; j++)
                {
                    this.rayCastColor[j].gameObject.GetComponent<Image>().raycastTarget = false;
                }
            }
        }
    }
}
