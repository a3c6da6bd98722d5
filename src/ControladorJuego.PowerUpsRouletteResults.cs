/*
 * Coroutines and helpers on the game controller that run timed power-up effects (accelerator ramp,
 * slow motion, shield shutoff, immunity), switch the on-screen message sprites, spin the prize
 * roulette, hide the roulette and shop menus, and build the game-over screen for timed and endless
 * runs. They coordinate mostly through shared fields rather than return values. RalentizarCOR and
 * BreakSlow share Ralentizar and BreakRalentizar, so either one can end slow motion.
 * GirarRouletteCOR rolls the prize, then polls DarPremio before paying it out. Several methods
 * only raise request flags such as PlaySlowSound, PlayArgSound, PlayGetPrizeSound and
 * SumarMonedasPremio, and none of these methods clears them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class ControladorJuego : MonoBehaviour
{
    /// <summary>
    /// Flashes RedBack: it is switched on, then toggled three times at 0.1 s steps (off, on, off),
    /// so it always ends inactive after about 0.3 s of scaled time.
    /// </summary>
    IEnumerator PlayRedBack()
    {
        int RedBackPlayed = 0;
        RedBack.SetActive(true);
        while (RedBackPlayed < 3)
        {
            RedBack.SetActive(!RedBack.activeSelf);
            RedBackPlayed += 1;
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Marks the accelerator as working at once, but changes speed only after a 0.25 s delay. Each
    /// axis flag is checked on its own, so if both a vertical and a lateral direction flag are set,
    /// both speeds are multiplied by velProv.
    /// </summary>
    IEnumerator SetAcceleratorSpeed()
    {
        AcceleratorWorking = true;
        yield return new WaitForSeconds(0.25f);

        if (GoingUp || GoingDown)
        {
            VelNivel = VelNivel * velProv;
        }

        if (GoingLeft || GoingRight)
        {
            VelNivelLat = VelNivelLat * velProv;
        }

        PlayAcceleratorGo();
    }

    /// <summary>
    /// Ramps the boosted speed back to the base speed for each active direction in steps of 5 every
    /// 0.25 s, rather than resetting it at once. AcceleratorWorking is cleared before the ramp
    /// starts.
    /// </summary>
    IEnumerator StopAcceleratorSpeed()
    {
        AcceleratorWorking = false;

        if (GoingUp)
        {
            // Example: VelNivel 30 and VelUp 12 step through 25, 20, 15 and 10. The loop stops at
            // 10, after four waits (1 s), and the check below snaps the value to 12.
            while (VelNivel > VelUp)
            {
                VelNivel = VelNivel - 5;
                yield return new WaitForSeconds(0.25f);
            }
            // A step of 5 can overshoot the base value, so once the loop ends this assignment puts
            // the speed exactly on VelUp.
            if (VelNivel <= VelUp)
            {
                VelNivel = VelUp;
            }
        }

        // This is the mirror of the upward case. Speed is raised toward VelDown and then snapped
        // to it, so a speed already at or above VelDown is set straight to VelDown.
        if (GoingDown)
        {
            while (VelNivel < VelDown)
            {
                VelNivel = VelNivel + 5f;
                yield return new WaitForSeconds(0.25f);
            }
            if (VelNivel >= VelDown)
            {
                VelNivel = VelDown;
            }
        }

        if (GoingLeft)
        {
            while (VelNivelLat > VelIzq)
            {
                VelNivelLat = VelNivelLat - 5;
                yield return new WaitForSeconds(0.25f);
            }
            if (VelNivelLat <= VelIzq)
            {
                VelNivelLat = VelIzq;
            }
        }

        if (GoingRight)
        {
            while (VelNivelLat < VelDer)
            {
                VelNivelLat = VelNivelLat + 5;
                yield return new WaitForSeconds(0.25f);
            }
            if (VelNivelLat >= VelDer)
            {
                VelNivelLat = VelDer;
            }
        }
    }

    /// <summary>
    /// Shows the new-mission sprites in both languages, hides the record and game-mode pairs, and
    /// replays the shared MessageSetUp animation. ShowNewRec and ShowNewGameMode follow the same
    /// pattern for their own pairs.
    /// </summary>
    private void ShowNewMess()
    {
        NewMiss_EN.transform.gameObject.GetComponent<Renderer>().enabled = true;
        NewMiss_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
        NewRecord_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewRecord_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewGameMode_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewGameMode_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        MessageSetUp.transform.gameObject.GetComponent<Animation>().Play();
    }

    /// <summary>
    /// Same three-pair switch as ShowNewMess, but only the new-record sprites are left visible.
    /// </summary>
    private void ShowNewRec()
    {
        NewMiss_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewMiss_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewRecord_EN.transform.gameObject.GetComponent<Renderer>().enabled = true;
        NewRecord_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
        NewGameMode_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewGameMode_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        MessageSetUp.transform.gameObject.GetComponent<Animation>().Play();
    }

    /// <summary>
    /// Same three-pair switch, with only the new-game-mode sprites left visible.
    /// </summary>
    private void ShowNewGameMode()
    {
        NewMiss_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewMiss_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewRecord_EN.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewRecord_ES.transform.gameObject.GetComponent<Renderer>().enabled = false;
        NewGameMode_EN.transform.gameObject.GetComponent<Renderer>().enabled = true;
        NewGameMode_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
        MessageSetUp.transform.gameObject.GetComponent<Animation>().Play();
    }

    /// <summary>
    /// Starts slow motion by dropping Time.timeScale to 0.4, showing the slow overlay and, when
    /// sound is on, lowering pitch and volume on whichever music source is active. It restores
    /// everything after its wait unless BreakSlow has already done so.
    /// </summary>
    IEnumerator RalentizarCOR()
    {
        Ralentizar = true;
        Time.timeScale = 0.4f;
        SlowScreen.transform.gameObject.GetComponent<Renderer>().enabled = true;
		if (SonidoActivado == 1) 
		{
			if (MusicaNormalActive) 
			{
				Camara.transform.gameObject.GetComponent<AudioSource> ().pitch = 0.8f;
				Camara.transform.gameObject.GetComponent<AudioSource> ().volume = 0.3f;
			}

			if (MusicaSpaceActive) 
			{
				MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().pitch = 0.8f;
				MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().volume = 0.3f;
			}
		}


        // WaitForSeconds counts scaled time. At a timeScale of 0.4, 1.8 s lasts 1.8 / 0.4 = 4.5
        // real seconds, unless BreakSlow resets the scale to 1 partway through.
        yield return new WaitForSeconds(1.8f);
        Debug.Log("termino ralentizar");
        // BreakRalentizar is true only if BreakSlow ran during the wait. In that case the restore
        // has already happened and is skipped here.
        if (BreakRalentizar == false)
        {
            Time.timeScale = 1;
            SlowScreen.transform.gameObject.GetComponent<Renderer>().enabled = false;
			if (SonidoActivado == 1) 
			{
				if (MusicaNormalActive) {
					Camara.transform.gameObject.GetComponent<AudioSource> ().pitch = 1;
					Camara.transform.gameObject.GetComponent<AudioSource> ().volume = 0.9f;
					PlaySlowSound = true;
				}

                if (MusicaSpaceActive)
                {
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().pitch = 1;
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().volume = 0.9f; 
                    PlaySlowSound = true;
                }
			}

            Ralentizar = false;
        }
        // Clearing the break flag after every run lets the next slow motion finish normally.
        BreakRalentizar = false;
    }
    /// <summary>
    /// Ends slow motion early, with the same restore as RalentizarCOR. It does nothing unless
    /// Ralentizar is true. Setting BreakRalentizar stops the pending coroutine from restoring a
    /// second time.
    /// </summary>
    void BreakSlow()
    {
        if (Ralentizar)
        {
            BreakRalentizar = true;
            Time.timeScale = 1;
            SlowScreen.transform.gameObject.GetComponent<Renderer>().enabled = false;
			if (SonidoActivado == 1) 
			{
                if (MusicaNormalActive) {
                    Camara.transform.gameObject.GetComponent<AudioSource> ().pitch = 1;
                    Camara.transform.gameObject.GetComponent<AudioSource> ().volume = 0.9f;
                    PlaySlowSound = true;
                }

                if (MusicaSpaceActive)
                {                    
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().pitch = 1;
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource> ().volume = 0.9f;
                    PlaySlowSound = true;
                }
			}

            Ralentizar = false;
        }
    }

    /// <summary>
    /// Turns the shield off after 1.5 s. The canPlayArg guard raises PlayArgSound once, so a second
    /// call made during a pending wait does not ask for the sound again. The guard is re-armed when
    /// the wait ends.
    /// </summary>
    IEnumerator DesactivarEscudo()
    {
        if (canPlayArg)
        {
            PlayArgSound = true;
            canPlayArg = false;
        }
        yield return new WaitForSeconds(1.5f);
        EscudoActivo = false;
        canPlayArg = true;
    }

    /// <summary>
    /// Keeps Inmune true for 1.5 s of scaled time while the immunity screen animation plays, then
    /// stops that animation and hides BlackScreen1.
    /// </summary>
    IEnumerator InmuneCOR()
    {
        Inmune = true;
        InmuneScreen.transform.gameObject.transform.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1.5f);
        InmuneScreen.transform.gameObject.transform.GetComponent<Animation>().Stop();
        BlackScreen1.transform.gameObject.GetComponent<Renderer>().enabled = false;
        Inmune = false;
    }

    /// <summary>
    /// Closes the roulette: hides every warning in AvisosRuleta, asks the roulette controller to
    /// hide its timer warning, moves the roulette out of place and clears all its counters. It also
    /// re-enables the paid-spin button's collider and hides the free-spin button.
    /// </summary>
    private void HideRouletteMenu()
    {
        RouletteMenu = false;
        for (int a = 0; a < AvisosRuleta.Length; a++)
        {
            AvisosRuleta[a].SetActive(false);
        }
        // Requires an active object tagged ControladorRuleta. FindGameObjectWithTag returns null
        // when there is none.
        GameObject.FindGameObjectWithTag("ControladorRuleta").SendMessage("OcultarTiempoAviso");
        // Only the x position changes. The content is placed 30 units to the right of the camera,
        // and its y and z are kept.
        RouletteContent.transform.gameObject.transform.position = new Vector3(Camara.transform.gameObject.transform.position.x + 30, RouletteContent.transform.gameObject.transform.position.y, RouletteContent.transform.gameObject.transform.position.z);
        RouletteCoinsText.text = string.Empty;
        RouletteRevivesText.text = string.Empty;
        RouletteSlowsText.text = string.Empty;
        RouletteShieldsText.text = string.Empty;
        RouletteKeysText.text = string.Empty;
        GoFree.SetActive(false);
        GoPaid.transform.gameObject.GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Runs one roulette spin. It picks a prize band, plays the matching stop animation, waits for
    /// DarPremio, plays the win animation, then after 1.4 s writes the prize to PlayerPrefs and
    /// resets the spin state.
    /// </summary>
    IEnumerator GirarRouletteCOR()
    {
        GirarRoulette = true;
        // The roll happens only while PrimerGiroDado is false. Later spins reuse the same
        // SuerteGirar for as long as that flag stays set.
        if (PrimerGiroDado == false)
        {
            SuerteGirar = Random.Range(0, 100);

            Debug.Log(SuerteGirar);
            PrimerGiroDado = true;
        }
        RouletteContent.transform.gameObject.GetComponent<Animation>().Play("GiroInicial");
        yield return new WaitForSeconds(4f);
        // Random.Range with int arguments excludes the maximum, so this picks 0 or 1, which
        // chooses the A or B variant of the stop animation.
        NumAnimacion = Random.Range(0, 2);
        // SuerteGirar is 0 to 99. The bands are Revive1, Slow1 and Shield1 at 18% each, Revive2,
        // Slow2 and Shield2 at 12% each, and Key and Coins at 5% each. They do not overlap, so
        // exactly one prize flag is set. For example, 70 falls in 66 to 77 and gives Slow2.
        if (SuerteGirar < 18)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Revive1A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Revive1B");
            }
            PremioRevive1 = true;
        }
        if (SuerteGirar >= 18 && SuerteGirar < 36)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Slow1A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Slow1B");
            }
            PremioSlow1 = true;
        }
        if (SuerteGirar >= 36 && SuerteGirar < 54)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Shield1A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Shield1B");
            }
            PremioShield1 = true;
        }
        if (SuerteGirar >= 54 && SuerteGirar < 66)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Revive2A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Revive2B");
            }
            PremioRevive2 = true;
        }
        if (SuerteGirar >= 66 && SuerteGirar < 78)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Slow2A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Slow2B");
            }
            PremioSlow2 = true;
        }
        if (SuerteGirar >= 78 && SuerteGirar < 90)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Shield2A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Shield2B");
            }
            PremioShield2 = true;
        }
        if (SuerteGirar >= 90 && SuerteGirar < 95)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Key1A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Key1B");
            }
            PremioKey = true;
        }
        // The bands add up to exactly 100, so no roll is left without a prize.
        if (SuerteGirar >= 95 && SuerteGirar < 100)
        {
            if (NumAnimacion == 0)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Coins1A");
            }
            if (NumAnimacion == 1)
            {
                RouletteContent.transform.gameObject.GetComponent<Animation>().Play("Coins1B");
            }
            PremioCoins = true;
        }
        // After setting RevisarAnimPremio, the coroutine polls every 0.1 s and stays here until
        // DarPremio becomes true.
        RevisarAnimPremio = true;
        while (DarPremio == false)
        {
            yield return new WaitForSeconds(0.1f);
        }
        if (PremioRevive1)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarRevive1");
        }
        if (PremioRevive2)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarRevive2");
        }
        if (PremioSlow1)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarSlow1");
        }
        if (PremioSlow2)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarSlow2");
        }
        if (PremioShield1)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarShield1");
        }
        if (PremioShield2)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarShield2");
        }
        if (PremioKey)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarKey1");
        }
        if (PremioCoins)
        {
            AnimacionesPremios.transform.gameObject.GetComponent<Animation>().Play("GanarCoins1");
            

        }
        // GetPrizePlayed stops the prize sound request from being raised more than once per spin.
        // It is cleared at the end of the spin.
        if (!GetPrizePlayed)
        {
            PlayGetPrizeSound = true;
            GetPrizePlayed = true;
        }
        // The reward is written only after the 1.4 s win animation window, so stopping the
        // coroutine during that window means nothing is stored.
        yield return new WaitForSeconds(1.4f);
        if (PremioRevive1)
        {
            // The stored count is the in-memory Revives plus the prize. Revives itself is not
            // changed here, and the same holds for Slows, Shields and Keys.
            int RevivesProv = Revives + 1;
            PlayerPrefs.SetInt("Revives", RevivesProv);
        }
        if (PremioRevive2)
        {
            int RevivesProv = Revives + 2;
            PlayerPrefs.SetInt("Revives", RevivesProv);
        }
        if (PremioSlow1)
        {
            int SlowsProv = Slows + 1;
            PlayerPrefs.SetInt("Slows", SlowsProv);
        }
        if (PremioSlow2)
        {
            int SlowsProv = Slows + 2;
            PlayerPrefs.SetInt("Slows", SlowsProv);
        }
        if (PremioShield1)
        {
            int ShieldsProv = Shields + 1;
            PlayerPrefs.SetInt("Shields", ShieldsProv);
        }
        if (PremioShield2)
        {
            int ShieldsProv = Shields + 2;
            PlayerPrefs.SetInt("Shields", ShieldsProv);
        }
        if (PremioKey)
        {
            int KeyProv = Keys + 1;
            PlayerPrefs.SetInt("Keys", KeyProv);
        }
        if (PremioCoins)
        {
            // Coins are not added directly. The current total is saved as MonedasIniciales, and
            // SumarMonedasPremio and SonarMonedasGanadas are raised so the amount can be added
            // from that starting point.
            MonedasIniciales = Monedas;
            SumarMonedasPremio = true;
            SonarMonedasGanadas = true;
        }
        // All prize flags and DarPremio are reset so the next spin starts clean. GirarRoulette is
        // cleared here too, which marks the spin as finished.
        PremioRevive1 = false;
        PremioRevive2 = false;
        PremioSlow1 = false;
        PremioSlow2 = false;
        PremioShield1 = false;
        PremioShield2 = false;
        PremioKey = false;
        PremioCoins = false;
        GetPrizePlayed = false;
        GirarRoulette = false;
        DarPremio = false;
    }

    /// <summary>
    /// Closes the shop by hiding every shop panel and bringing back the general, roulette and
    /// warning canvases.
    /// </summary>
    private void HideShopMenu()
    {
        ShopMenu = false;
        PanelItems.SetActive(false);
        PanelCoins.SetActive(false);
        PanelSkins.SetActive(false);
        PanelShop.SetActive(false);
        canvasGnral.SetActive(true);
        canvasRuleta.SetActive(true);
        canvasAvisos.SetActive(true);
        PanelCoins.SetActive(false);
        PanelItems.SetActive(false);
    }
    /// <summary>
    /// Hands the reward to the ChestsManager singleton through GemChestPressed. No state on this
    /// controller changes.
    /// </summary>
    void DarRecompensa()
    {
        ChestsManager.Instance.GemChestPressed();
    }

    /// <summary>
    /// Builds the game-over screen for a timed level. It sets Porcentaje from elapsed time, plays
    /// the intro animation, and after 1 s shows the title, the score icon and the revive options.
    /// If GameOver is false, Porcentaje keeps its previous value.
    /// </summary>
    IEnumerator MostrarPuntaje()
    {

        // Percentage of the level completed, rounded with no decimals. For example, TimeLevel 60
        // and TimerPuntos 45 give "75". Within the last 2 s (TimerPuntos above 58 in this
        // example), the branch below shows "99" instead.
        if (TimerPuntos<=FacebookManager.Instance.TimeLevel-2f && FacebookManager.Instance.GameOver==true)
        {
            Porcentaje = ((TimerPuntos * 100f) / FacebookManager.Instance.TimeLevel).ToString("f0");
        }
        if (TimerPuntos>FacebookManager.Instance.TimeLevel-2f && FacebookManager.Instance.GameOver==true)
        {
            Porcentaje = 99f.ToString("f0");
        }

        MenuGameOver.transform.gameObject.transform.GetComponent<Animation>().Play("FirstGameOver");
        MusicOver = true;
        yield return new WaitForSeconds(1f);
        // Idi 1 shows GameOverTitle and Idi 2 shows GameOverTitle_ES. Any other value shows
        // neither title.
        if (Idi == 1)
        {
            GameOverTitle.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }
        if (Idi == 2)
        {
            GameOverTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }
        // MonedaIcon chooses between the two score icons, so exactly one of CoinPoint or
        // MonedaPoint is enabled.
        if (MonedaIcon == false)
        {
            CoinPoint.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }
        if (MonedaIcon)
        {
            MonedaPoint.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }

        // The revive options appear on every game over; the first one starts its tutorial, which
        // the revive's Yes ends.
        if (FacebookManager.Instance.FirstGameOverDone == 0)
        {
            FacebookManager.Instance.ShowingFirstGameOverTuto = true;
        }
        ReviveTitle.SetActive(true);
        Revive.SetActive(true);
        NoRevive.SetActive(true);
        ShowPorc = true;
    }

    /// <summary>
    /// Builds the game-over screen for an endless run. It shows the new-record message, formats the
    /// survived time into Porcentaje, and saves the time under a key for the current mode. The rest
    /// of the screen then appears as in MostrarPuntaje.
    /// </summary>
    IEnumerator MostrarPuntajeEndless()
    {

        // NewRecShowed keeps the record message from replaying if this runs again in the same
        // session.
        if (TiempoActualTotal > TiempoAnteriorTotal && NewRecShowed == false)
        {
            ShowNewRec();
            NewRecShowed = true;
        }

        // The four branches pad minutes and seconds to two digits each. For example, 3 min 7 s
        // becomes "03 : 07" and 12 min 45 s becomes "12 : 45".
        if (tiempoActualmin < 10 && tiempoActualsec < 10)
        {
            Porcentaje = "0" + tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
        }
        if (tiempoActualmin >= 10 && tiempoActualsec < 10)
        {
            Porcentaje = tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
        }
        if (tiempoActualmin < 10 && tiempoActualsec >=10)
        {
            Porcentaje = "0" + tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
        }
        if (tiempoActualmin >= 10 && tiempoActualsec >= 10)
        {
            Porcentaje = tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
        }
        // The PlayerPrefs key depends on the mode flags. No mode and no space gives "End01". A
        // difficulty without space gives "End01" plus the difficulty, and space with a difficulty
        // gives "End02" plus the difficulty. Normal, hard and ninja also report the score through
        // FacebookManager, and easy does not. Space with no difficulty stores nothing.
        if (TiempoActualTotal > TiempoAnteriorTotal)
        {
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false)
            {
                PlayerPrefs.SetInt("End01", TiempoActualTotal);
            }
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == true)
            {
                PlayerPrefs.SetInt("End01easy", TiempoActualTotal);
            }
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.NormalMode == true)
            {
                PlayerPrefs.SetInt("End01normal", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd01Normal();
            }
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.HardMode == true)
            {
                PlayerPrefs.SetInt("End01hard", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd01Hard();
            }
            if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.NinjaMode == true)
            {
                PlayerPrefs.SetInt("End01ninja", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd01Ninja();
            }
            if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.EasyMode == true)
            {
                PlayerPrefs.SetInt("End02easy", TiempoActualTotal);
            }
            if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.NormalMode == true)
            {
                PlayerPrefs.SetInt("End02normal", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd02Normal();
            }
            if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.HardMode == true)
            {
                PlayerPrefs.SetInt("End02hard", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd02Hard();
            }
            if (FacebookManager.Instance.SpaceMode == true && FacebookManager.Instance.NinjaMode == true)
            {
                PlayerPrefs.SetInt("End02ninja", TiempoActualTotal);
                FacebookManager.Instance.HighScoreEnd02Ninja();
            }
        }
        // This check is separate from the time record above. With no mode set, it compares the
        // stored CurrentScore against HighScore and raises HighScore only when CurrentScore is
        // strictly greater.
        if (FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false && PlayerPrefs.GetInt("CurrentScore") > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("CurrentScore"));
            FacebookManager.Instance.HighScoreEnd01();
        }
        MenuGameOver.transform.gameObject.transform.GetComponent<Animation>().Play("FirstGameOver");
        MusicOver = true;
        yield return new WaitForSeconds(1f);
        if (Idi == 1)
        {
            GameOverTitle.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }
        if (Idi == 2)
        {
            GameOverTitle_ES.transform.gameObject.GetComponent<Renderer>().enabled = true;
        }
        // Unlike MostrarPuntaje, endless mode always shows MonedaPoint, whatever MonedaIcon holds.
        MonedaPoint.transform.gameObject.GetComponent<Renderer>().enabled = true;

        // The revive options appear on every game over; the first one starts its tutorial, which
        // the revive's Yes ends.
        if (FacebookManager.Instance.FirstGameOverDone == 0)
        {
            FacebookManager.Instance.ShowingFirstGameOverTuto = true;
        }
        ReviveTitle.SetActive(true);
        Revive.SetActive(true);
        NoRevive.SetActive(true);
        ShowPorc = true;
    }
}
