/*
 * Handles the main menu's level and game-mode buttons and decides, from the energy, time and key
 * counters, whether a run starts or a blocking message is shown. Each BotonNivel method clears the
 * SelectPack01 and SelectPack02 arrays, marks one slot and, using that level's Bloqueo flag, sends
 * control to NivelClean or NivelLocked. BotonRace and BotonSpace open the difficulty panel and set
 * YesNoMenu to true, which the Easy, Normal and Hard handlers need before they act. When a start
 * is allowed, a handler sets SonarClick, QuitarSonido and GameLoadingExit and then calls
 * LoadingExitFinished. When energy is short, it sets FacebookManager.Instance.YesNoEnergy and
 * turns off raycasts on the menu images.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Main_Menu : MonoBehaviour

{
    //ESTA RUTINA SE CELVA SI COLOCAS NIVEL LIBRE O SEGUN DIFICULTAD
    private void NivelClean()
    {
        // Nothing happens while a scene is loading or while the energy or rate dialog is open. The
        // caller has already checked ShopMenu, YesNoMenu and GameLoadingExit, so this method does
        // not check them again.
        if (LoadingSceneManager.Instance.LoadingScene == false &&
        FacebookManager.Instance.YesNoEnergy == false && FacebookManager.Instance.YesNoRate == false)
        {
            //hay suficiente energia
            if (FacebookManager.Instance.Energy >= 5)
            {
                // An unlocked level costs at least 5 energy. These three flags are set before
                // LoadingExitFinished runs, and GameLoadingExit being true then makes every
                // BotonNivel handler ignore later presses.
                SonarClick = true;
                QuitarSonido = true;
                GameLoadingExit = true;

                LoadingExitFinished();

            }

            //no tengo suficiente energia
            if (FacebookManager.Instance.Energy < 5)
            {
                // Energy is read again here, not through an else, so the second test sees whatever
                // Energy holds after the first branch. With Energy at 3, only this branch runs.
                SonarNo_no = true;
                MessLackEnergyPlay.SetActive(true);
                PlayEnergyLowSound();
                // This raises the energy dialog flag. Because NivelClean and the mode handlers
                // require YesNoEnergy to be false, further presses do nothing until something
                // outside this file clears it.
                FacebookManager.Instance.YesNoEnergy = true;
                // The language codes are 1 for English and 2 for Spanish. With any other value of
                // IdiomaJuego, the previous text stays in TextLackEnergyPlay.
                if (IdiomaJuego == 1)
                    TextLackEnergyPlay.text = "Youn need 5 points of Energy at least to be able to play.";
                if (IdiomaJuego == 2)
                    TextLackEnergyPlay.text = "Necesitas al menos 5 puntos de energia para poder jugar.";


                //rayCasting botonoes play activo y no activo
                PlayButton.gameObject.GetComponent<Image>().raycastTarget = false;
                // Setting raycastTarget to false on a UI Image makes Unity's graphic raycaster
                // skip it, so the buttons and panels behind the lack-of-energy message stop
                // receiving taps. Nothing in this file sets them back to true.
                PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo normal y dificil
                CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = false;
                // Only CoversGModes indices 0 to 2 and 5 to 12 are disabled, and 3 and 4 are left
                // as they are. The array must have at least 13 elements, or this block throws
                // IndexOutOfRangeException.
                CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo easy, normal y dificil
                CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting mensajeEN, mensajeES (cuando dices raycas es properti del boton play) 
                CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo Space y su mensaje
                CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting botonoes misiones activo y no activo
                MisionButton.gameObject.GetComponent<Image>().raycastTarget = false;
                MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                //inhabilitaro habilitar el Raycast
                PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                //lo mismo que lo anterior
                ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = false;

            }


        }
    }

    //ESTA RUTINA SE EJECUTA SI COLOCAS NIVEL BLOQUEADO 
    private void NivelLocked()
    {
        // The locked-level message opens only when neither the energy dialog nor the rate dialog
        // is up. Unlike NivelClean, it does not check LoadingSceneManager.
        if (FacebookManager.Instance.YesNoEnergy == false && FacebookManager.Instance.YesNoRate == false)
        {
            // Setting YesNoMenu to true makes every BotonNivel, BotonRace and BotonSpace handler
            // ignore presses while the key message is open.
            YesNoMenu = true;
            // uu gathers the message: a language prefix followed by the survival time tied to the
            // selected slot.
            string uu = string.Empty;
            MessKey.SetActive(true);

            // Only one of the two key labels is made visible, chosen by IdiomaJuego. With a code
            // other than 1 or 2, neither label's active state changes and uu keeps only the time.
            if (IdiomaJuego == 1)
            {
                MessKeyEn.gameObject.SetActive(true);
                MessKeyEs.gameObject.SetActive(false);
                uu = "You must last for ";
            }
            if (IdiomaJuego == 2)
            {
                MessKeyEn.gameObject.SetActive(false);
                MessKeyEs.gameObject.SetActive(true);
                uu = "Debes durar por ";
            }
            // The callers clear both arrays and then set exactly one slot, so only one of these
            // appends runs. For example, BotonNivel03 sets SelectPack01[2], which gives "You must
            // last for 00:30" in English. The times rise by 10 seconds per level, from
            // SelectPack01[0] at 00:10 to SelectPack02[4] at 02:20.
            if (SelectPack01[0])
                uu += "00:10";
            if (SelectPack01[1])
                uu += "00:20";
            if (SelectPack01[2])
                uu += "00:30";
            if (SelectPack01[3])
                uu += "00:40";
            if (SelectPack01[4])
                uu += "00:50";
            if (SelectPack01[5])
                uu += "01:00";
            if (SelectPack01[6])
                uu += "01:10";
            if (SelectPack01[7])
                uu += "01:20";
            if (SelectPack01[8])
                uu += "01:30";
            if (SelectPack02[0])
                uu += "01:40";
            if (SelectPack02[1])
                uu += "01:50";
            if (SelectPack02[2])
                uu += "02:00";
            if (SelectPack02[3])
                uu += "02:10";
            if (SelectPack02[4])
                uu += "02:20";
            // Both labels receive the same string, including the inactive one, so switching
            // language later shows a text that matches the selected level.
            MessKeyEn.transform.gameObject.GetComponent<Text>().text = uu;
            MessKeyEs.transform.gameObject.GetComponent<Text>().text = uu;

            // With one key or more, the Yes and No buttons are offered. Keys is only compared here
            // and is not decremented; no code here spends a key.
            if (Keys >= 1)//el jugador tiene al menos 1 llave
            {
                SonarClick = true;
                YesUnlock.SetActive(true);
                NoButton.SetActive(true);
                if (IdiomaJuego == 1)
                    MessKeyLast.text = "Do you want to use one?";
                if (IdiomaJuego == 2)
                    MessKeyLast.text = "Quieres usar una?";

                //inhabilita el rayCast de misiones
                DesactivarRayCastMisiones();
            }

            // This test uses an exact comparison with 0. A negative Keys value matches neither
            // branch, so only the header message shows, with no buttons.
            if (Keys == 0)//no tiene llaves 
            {
                SonarNo_no = true;
                GetKeyButton.SetActive(true);
                OkButton.SetActive(true);
                if (IdiomaJuego == 1)
                    MessKeyLast.text = "Do you want to get one?";
                if (IdiomaJuego == 2)
                    MessKeyLast.text = "Quieres obtener una?";

                //inhabilita el rayCast de misiones
                DesactivarRayCastMisiones();
            }

        }
    }

    /// <summary>
    /// This is the first level button. It maps to SelectPack01[0] and reads the Bloqueo01_11 lock
    /// flag.
    /// </summary>
    public void BotonNivel01()
    {
        // Presses are ignored while the shop is open, while a yes/no panel is open or once a game
        // load has begun.
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            // Both arrays must hold at least 15 elements, or this loop throws. Clearing them first
            // guarantees that NivelLocked sees a single selected slot.
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[0] = true;
            // A Bloqueo value of 0 means the level is playable and 1 means it is locked. Any other
            // value runs neither routine, so only the selection changes.
            if (Bloqueo01_11 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_11 == 1)
            {
                NivelLocked();
            }

        }
    }
    /// <summary>
    /// The second level maps to SelectPack01[1] and Bloqueo01_12. Each button is hard-wired to its
    /// own lock field, and the field suffixes do not follow the level order.
    /// </summary>
    public void BotonNivel02()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[1] = true;
            if (Bloqueo01_12 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_12 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel03()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[2] = true;
            // Level 3 reads Bloqueo01_04 and not a field numbered 03. To change which lock a level
            // uses, edit the field named in this method.
            if (Bloqueo01_04 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_04 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel04()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[3] = true;
            // Level 4 uses Bloqueo01_06, and this pairing is fixed in the method.
            if (Bloqueo01_06 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_06 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel05()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[4] = true;
            if (Bloqueo01_07 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_07 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel06()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[5] = true;
            // Level 6 uses Bloqueo01_03 together with SelectPack01[5], and NivelLocked gives it
            // the 01:00 time.
            if (Bloqueo01_03 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_03 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel07()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[6] = true;
            if (Bloqueo01_05 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_05 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel08()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack01[7] = true;
            if (Bloqueo01_09 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_09 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel09()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            // Level 9 is the last slot that SelectPack01 uses here, at index 8, which gives 01:30
            // in NivelLocked.
            SelectPack01[8] = true;
            if (Bloqueo01_10 == 0)
            {
                NivelClean();
            }
            if (Bloqueo01_10 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel10()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            // From level 10 onward the selection moves to SelectPack02, starting again at index 0.
            // NivelLocked turns SelectPack02[0] into 01:40.
            SelectPack02[0] = true;
            // The levels that use the second pack read the Bloqueo02_* fields, starting with
            // Bloqueo02_11 here.
            if (Bloqueo02_11 == 0)
            {
                NivelClean();
            }
            if (Bloqueo02_11 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel11()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack02[1] = true;
            if (Bloqueo02_12 == 0)
            {
                NivelClean();
            }
            if (Bloqueo02_12 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel12()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack02[2] = true;
            if (Bloqueo02_03 == 0)
            {
                NivelClean();
            }
            if (Bloqueo02_03 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel13()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            SelectPack02[3] = true;
            if (Bloqueo02_04 == 0)
            {
                NivelClean();
            }
            if (Bloqueo02_04 == 1)
            {
                NivelLocked();
            }

        }
    }
    public void BotonNivel14()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            for (int i = 0; i < 15; i++)
            {
                SelectPack01[i] = false;
                SelectPack02[i] = false;
            }
            // Level 14 sets SelectPack02[4], the highest slot NivelLocked has a time for (02:20).
            // Index 5 and above would add no time to the message.
            SelectPack02[4] = true;
            if (Bloqueo02_05 == 0)
            {
                NivelClean();
            }
            if (Bloqueo02_05 == 1)
            {
                NivelLocked();
            }

        }
    }
    /// <summary>
    /// This opens the difficulty panel for the race modes. YesNoMenu becomes true, which the Easy,
    /// Normal and Hard handlers require, and the level buttons are then blocked.
    /// </summary>
    public void BotonRace()
    {
        if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
        {
            SonarClick = true;
            // timerMessGModes is reset to 0 here, the same field that the locked-mode messages set
            // to 2.5.
            timerMessGModes = 0;

            PanelDif.SetActive(true);
            YesNoMenu = true;
            // RaceSelect and SpaceSelect are set as a pair so that only one of the two is true
            // after this call.
            RaceSelect = true;
            SpaceSelect = false;


            // The covers are dimmed to alpha 0.5 using the same time thresholds that gate the
            // modes. With TiempoActualTotal at 40, cover 5 stays as it is, covers 6, 7 and 8 are
            // dimmed, and Normal (30 or more) is allowed while Hard (45 or more) is refused. These
            // calls never restore full alpha.
            if (TiempoActualTotal < 30)
                CoversGModes[5].transform.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            if (TiempoActualTotal < 45)
            {
                CoversGModes[6].transform.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                CoversGModes[7].transform.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            }
            // Cover 8 is dimmed below 60. No handler in this file uses 60 as a gate.
            if (TiempoActualTotal < 60)
                CoversGModes[8].transform.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);

        }
    }

    /// <summary>
    /// Space mode needs TiempoActualTotal of at least 70. The time check comes before the
    /// menu-state check, so the locked message can appear even while the shop or a yes/no panel is
    /// open.
    /// </summary>
    public void BotonSpace()
    {
        if (TiempoActualTotal >= 70)
        {
            if (!ShopMenu && !YesNoMenu && !GameLoadingExit)
            {
                // The panel opens the same way as in BotonRace, but the selection flags are
                // swapped so that SpaceSelect is true and RaceSelect is false.
                SonarClick = true;

                PanelDif.SetActive(true);
                YesNoMenu = true;
                SpaceSelect = true;
                RaceSelect = false;
            }
        }
        else
        {
            // ShowingMessTime together with timerMessGModes at 2.5 marks the Space message as a
            // timed one. BotonRace sets the same timer field back to 0.
            SonarNo_no = true;
            ShowingMessTime = true;
            timerMessGModes = 2.5f;
            MessSpaceMode.SetActive(true);//me indicara que ingrese el nivel 8 para habilitar modo copa
            // This branch uses FacebookManager.Instance.Idioma, not IdiomaJuego, so this message
            // follows the manager's language code. With a value other than 1 or 2, neither label
            // is toggled.
            if (FacebookManager.Instance.Idioma == 1)
            {
                MessSpace_EN.SetActive(true); //si esta bloqueado verde
                MessSpace_ES.SetActive(false); //si esta bloqueado rojo
            }

            if (FacebookManager.Instance.Idioma == 2)
            {
                MessSpace_EN.SetActive(false); //si esta bloqueado verde
                MessSpace_ES.SetActive(true); //si esta bloqueado rojo
            }

            //desaparce los tres tipos de mensajes
            MessPanelDif.SetActive(false);//me indicara que debo ingresar a nivel 5 para habilitar niveles de dificultad
        }

    }
    //MODOS DE JUEGO URBANO
    public void EasyButtonPress()
    {
        // Easy mode has no time requirement. It needs YesNoMenu to be true, so it only responds
        // after BotonRace or BotonSpace has opened the panel.
        if (LoadingSceneManager.Instance.LoadingScene == false && ShopMenu == false &&
        YesNoMenu == true && GameLoadingExit == false && FacebookManager.Instance.YesNoEnergy == false)
        {
            // A difficulty mode costs at least 10 energy, twice the 5 that NivelClean asks for a
            // level. With Energy at 7, this refuses the start and shows the lack-of-energy
            // message.
            if (FacebookManager.Instance.Energy >= 10)
            {
                // The mode choice is stored on the FacebookManager singleton before the load
                // starts, which keeps it available outside this menu.
                FacebookManager.Instance.EasyMode = true;

                SonarClick = true;
                QuitarSonido = true;
                GameLoadingExit = true;

                LoadingExitFinished();

            }

            //no tengo suficiente energia
            if (FacebookManager.Instance.Energy < 10)
            {
                SonarNo_no = true;
                MessLackEnergyPlay.SetActive(true);
                PlayEnergyLowSound();
                // This blocks the same set of UI images as NivelClean, and the message text is the
                // 10-point version.
                FacebookManager.Instance.YesNoEnergy = true;
                if (IdiomaJuego == 1)
                    TextLackEnergyPlay.text = "You need at least 10 points of Energy to be able to play.";
                if (IdiomaJuego == 2)
                    TextLackEnergyPlay.text = "Necesitas al menos 10 puntos de energia para poder jugar.";


                //rayCasting botonoes play activo y no activo
                PlayButton.gameObject.GetComponent<Image>().raycastTarget = false;
                PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo normal y dificil
                CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo easy, normal y dificil
                CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting mensajeEN, mensajeES (cuando dices raycas es properti del boton play) 
                CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = false;

                //rayCasting modo Space y su mensaje
                CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = false;
                CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = false;


                //rayCasting botonoes misiones activo y no activo
                MisionButton.gameObject.GetComponent<Image>().raycastTarget = false;
                MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                //inhabilitaro habilitar el Raycast
                PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                //lo mismo que lo anterior
                ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
            }
        }
    }
    /// <summary>
    /// The handler checks the loading state first, then the time gate, and only then the menu
    /// state. So the locked message shows whenever the time is under 30, even if the panel is not
    /// open.
    /// </summary>
    public void NormalButtonPress()
    {
        if (LoadingSceneManager.Instance.LoadingScene == false)
        {
            // Normal mode needs a total time of at least 30, which matches the threshold BotonRace
            // uses to dim cover 5.
            if (TiempoActualTotal >= 30)
            {
                if (ShopMenu == false &&
                YesNoMenu == true && GameLoadingExit == false && FacebookManager.Instance.YesNoEnergy == false)
                {
                    if (FacebookManager.Instance.Energy >= 10)
                    {
                        // Only NormalMode is set here. Any other mode flag keeps whatever value it
                        // already had.
                        FacebookManager.Instance.NormalMode = true;

                        SonarClick = true;
                        QuitarSonido = true;
                        GameLoadingExit = true;

                        LoadingExitFinished();

                    }

                    //no tengo suficiente energia
                    if (FacebookManager.Instance.Energy < 10)
                    {

                        SonarNo_no = true;
                        MessLackEnergyPlay.SetActive(true);
                        PlayEnergyLowSound();
                        FacebookManager.Instance.YesNoEnergy = true;
                        if (IdiomaJuego == 1)
                            TextLackEnergyPlay.text = "You need at least 10 points of Energy to be able to play.";
                        if (IdiomaJuego == 2)
                            TextLackEnergyPlay.text = "Necesitas al menos 10 puntos de energia para poder jugar.";

                        //rayCasting botonoes play activo y no activo
                        PlayButton.gameObject.GetComponent<Image>().raycastTarget = false;
                        PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo normal y dificil
                        CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo easy, normal y dificil
                        CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting mensajeEN, mensajeES (cuando dices raycas es properti del boton play) 
                        CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo Space y su mensaje
                        CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting botonoes misiones activo y no activo
                        MisionButton.gameObject.GetComponent<Image>().raycastTarget = false;
                        MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                        //inhabilitaro habilitar el Raycast
                        PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                        //lo mismo que lo anterior
                        ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                    }

                }
            }
            else
            {

                // When the mode is locked, the shared MessPanelDif is reused for the explanation,
                // and the timer is set to 2.5 as in BotonSpace.
                SonarNo_no = true;
                ShowingMessTime = true;
                timerMessGModes = 2.5f;
                MessPanelDif.SetActive(true);
                // The message panel is moved vertically to the height of CoversGModes[5], keeping
                // its own x and z, so it lines up with that cover.
                MessPanelDif.transform.gameObject.transform.position =
                    new Vector3(MessPanelDif.transform.gameObject.transform.position.x, CoversGModes[5].transform.gameObject.transform.position.y,
                    MessPanelDif.transform.gameObject.transform.position.z);

                // The language is chosen from FacebookManager.Instance.Idioma. The empty
                // statements after these blocks have no effect.
                if (FacebookManager.Instance.Idioma == 1)
                {
                    MessNormal_EN.SetActive(true);  //si esta bloqueado  verde
                    MessNormal_ES.SetActive(false);  //si esta bloqueado  rojo
                };
                if (FacebookManager.Instance.Idioma == 2)
                {
                    MessNormal_EN.SetActive(false);  //si esta bloqueado  verde
                    MessNormal_ES.SetActive(true);  //si esta bloqueado  rojo               
                };

                //desaparce los tres tipos de mensajes
                MessSpaceMode.SetActive(false);//me indicara que ingrese el nivel 8 para habilitar modo carrera
                // The other modes' messages are hidden so that only the Normal text shows in the
                // shared panel, even if another handler activated its message just before.
                MessHard_EN.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo dificil
                MessHard_ES.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo dificil
                MessNinja_EN.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo ninja
                MessNinja_ES.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo ninja
            }

        }
    }
    /// <summary>
    /// Hard mode follows the same steps as NormalButtonPress, with a higher time gate and HardMode
    /// as the flag it sets.
    /// </summary>
    public void HardButtonPress()
    {
        if (LoadingSceneManager.Instance.LoadingScene == false)
        {
            // Hard needs a total time of at least 45. For example, at 44 the handler shows the
            // locked message, and at 45 it goes on to the energy check.
            if (TiempoActualTotal >= 45)
            {
                if (ShopMenu == false &&
                YesNoMenu == true && GameLoadingExit == false && FacebookManager.Instance.YesNoEnergy == false)
                {
                    // The energy cost is the same 10 as the other difficulties. The two tests are
                    // not exclusive by construction, since Energy is read again for the second
                    // one.
                    if (FacebookManager.Instance.Energy >= 10)
                    {
                        FacebookManager.Instance.HardMode = true;

                        SonarClick = true;
                        QuitarSonido = true;
                        GameLoadingExit = true;

                        LoadingExitFinished();

                    }

                    //no tengo suficiente energia
                    if (FacebookManager.Instance.Energy < 10)
                    {
                        SonarNo_no = true;
                        MessLackEnergyPlay.SetActive(true);
                        PlayEnergyLowSound();
                        FacebookManager.Instance.YesNoEnergy = true;
                        if (IdiomaJuego == 1)
                            TextLackEnergyPlay.text = "You need at least 10 points of Energy to be able to play.";
                        if (IdiomaJuego == 2)
                            TextLackEnergyPlay.text = "Necesitas al menos 10 puntos de energia para poder jugar.";

                        //rayCasting botonoes play activo y no activo
                        PlayButton.gameObject.GetComponent<Image>().raycastTarget = false;
                        PlayButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo normal y dificil
                        CoversGModes[0].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[1].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[2].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo easy, normal y dificil
                        CoversGModes[5].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[6].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[7].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting mensajeEN, mensajeES (cuando dices raycas es properti del boton play) 
                        CoversGModes[8].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[9].gameObject.GetComponent<Image>().raycastTarget = false;

                        //rayCasting modo Space y su mensaje
                        CoversGModes[10].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[11].gameObject.GetComponent<Image>().raycastTarget = false;
                        CoversGModes[12].gameObject.GetComponent<Image>().raycastTarget = false;


                        //rayCasting botonoes misiones activo y no activo
                        MisionButton.gameObject.GetComponent<Image>().raycastTarget = false;
                        MisionButton_ES.gameObject.GetComponent<Image>().raycastTarget = false;

                        //inhabilitaro habilitar el Raycast
                        PanelMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                        //lo mismo que lo anterior
                        ScrollMisiones.gameObject.GetComponent<Image>().raycastTarget = false;
                    }

                }
            }
            else
            {

                SonarNo_no = true;
                ShowingMessTime = true;
                timerMessGModes = 2.5f;
                MessPanelDif.SetActive(true);
                // For Hard, the shared message panel is aligned with the height of
                // CoversGModes[6], not 5, so the text sits next to that cover.
                MessPanelDif.transform.gameObject.transform.position = new Vector3(MessPanelDif.transform.gameObject.transform.position.x, CoversGModes[6].transform.gameObject.transform.position.y, MessPanelDif.transform.gameObject.transform.position.z);
                // The Hard English or Spanish label is chosen by FacebookManager.Instance.Idioma,
                // and codes other than 1 or 2 leave both labels as they were.
                if (FacebookManager.Instance.Idioma == 1)
                {
                    MessHard_EN.SetActive(true);  //si esta bloqueado  verde
                    MessHard_ES.SetActive(false);  //si esta bloqueado  rojo

                };
                if (FacebookManager.Instance.Idioma == 2)
                {
                    MessHard_EN.SetActive(false);  //si esta bloqueado  verde
                    MessHard_ES.SetActive(true);  //si esta bloqueado  rojo               
                };

                //desaparce los tres tipos de mensajes
                MessSpaceMode.SetActive(false);//me indicara que ingrese el nivel 8 para habilitar modo carrera
                // The Normal, Space and Ninja messages are cleared so that the Hard text is the
                // only one visible in the reused panel.
                MessNormal_EN.SetActive(false);//me indicara que ingrese el nivel 5 para habilitar modo normal
                MessNormal_ES.SetActive(false);//me indicara que ingrese el nivel 5 para habilitar modo normal
                MessNinja_EN.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo ninja
                MessNinja_ES.SetActive(false);//me indicara que ingrese el nivel 6 para habilitar modo ninja
            }

        }
    }

}
