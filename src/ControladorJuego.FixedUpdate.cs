/*
 * Runs once per physics step and drives a run from state shared on FacebookManager.Instance. In
 * endless play it advances and formats the run timer, announces records, cycles the black fog, and
 * moves obstacle stages on by elapsed time. In the plain endless run it also clears Bloqueo keys
 * and announces game modes. In both kinds of level it plays the background colour animations and,
 * once the run has started, writes the camera body's velocity every step. It then runs the music
 * fades and turns each Play…Sound request flag raised elsewhere into one native sound. Order
 * matters here: the record check reads the CurrentScore written later in this method on the
 * previous step, and the speed ramp changes the base speed after that step's velocity is already
 * written.
 */
using AdvancedInputFieldPlugin;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ControladorJuego : MonoBehaviour
{
    private void FixedUpdate()
    {
        // Endless-only bookkeeping; fixed-length levels track their progress with TimerPuntos
        // further down instead.
        if (EstNivelEndless_01)
        {
            // The timer runs only between the start signal and game over, and not while
            // StopTimerEndeless is set. The fog and stage checks below still run in those cases,
            // but they compare against a value that is not moving.
            if (!FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio && !FacebookManager.Instance.StopTimerEndeless)
            {
                // Inside FixedUpdate, Time.deltaTime returns the fixed step, so TimerEndeless
                // counts seconds of physics time since the run began.
                FacebookManager.Instance.TimerEndeless = FacebookManager.Instance.TimerEndeless + Time.deltaTime;
                // The cast binds before the division, so the float is first truncated to whole
                // seconds. For example, 65.7 s gives 65, then 65 / 60 = 1 minute and 65 % 60 = 5
                // seconds.
                tiempoActualmin = (int)FacebookManager.Instance.TimerEndeless / 60;
                tiempoActualsec = (int)FacebookManager.Instance.TimerEndeless % 60;
                // Whole seconds elapsed again (1 * 60 + 5 = 65). This is the figure the mode
                // records and the game-mode notices compare against.
                TiempoActualTotal = tiempoActualmin * 60 + tiempoActualsec;

                // No mode flag set means the plain endless run: the clock goes to minutesFB, and
                // textPuntaje shows the score written below. In any mode the clock itself is the
                // score shown in textPuntaje.
                if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
                {
                    // The four cases pad minutes and seconds to two digits independently. 65 s
                    // matches the first case and shows "01 : 05"; 725 s (12 min 5 s) matches the
                    // second and shows "12 : 05".
                    if (tiempoActualmin < 10 && tiempoActualsec < 10)
                    {
                        minutesFB.text = "0" + tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin >= 10 && tiempoActualsec < 10)
                    {
                        minutesFB.text = tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin < 10 && tiempoActualsec >= 10)
                    {
                        minutesFB.text = "0" + tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin >= 10 && tiempoActualsec >= 10)
                    {
                        minutesFB.text = tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
                    }

                    // CurrentScore here is the value written near the end of the previous step.
                    // The record is announced at most once per run (NewRecShowed) and never while
                    // PuntajeAnteriorTotal is 0.
                    if (PlayerPrefs.GetInt("CurrentScore") > PlayerPrefs.GetInt("HighScore") && PuntajeAnteriorTotal != 0 && !NewRecShowed)
                    {
                        ShowNewRec();
                        NewRecShowed = true;
                        // This only requests the sound; the request list at the end of the method
                        // plays it in this same step when sound is on.
                        PlayHighScoreSound = true;
                    }
                }
                else
                {
                    if (tiempoActualmin < 10 && tiempoActualsec < 10)
                    {
                        textPuntaje.text = "0" + tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin >= 10 && tiempoActualsec < 10)
                    {
                        textPuntaje.text = tiempoActualmin.ToString() + " : " + "0" + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin < 10 && tiempoActualsec >= 10)
                    {
                        textPuntaje.text = "0" + tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
                    }
                    if (tiempoActualmin >= 10 && tiempoActualsec >= 10)
                    {
                        textPuntaje.text = tiempoActualmin.ToString() + " : " + tiempoActualsec.ToString();
                    }

                    // Modes compare seconds survived against the stored previous total
                    // TiempoAnteriorTotal; a previous total of 0 never triggers the notice.
                    if (TiempoActualTotal > TiempoAnteriorTotal && TiempoAnteriorTotal != 0 && !NewRecShowed)
                    {
                        ShowNewRec();
                        NewRecShowed = true;
                        PlayHighScoreSound = true;
                    }
                }
            }

            // && binds tighter than ||, so this reads "none of Space, Easy, Normal or Ninja is
            // set, or Hard is set". The fog therefore runs in the plain endless run and whenever
            // Hard mode is set.
            if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.NinjaMode || FacebookManager.Instance.HardMode)
            { 
                // The fog window opens AumBlckFog seconds after the first minute and lasts
                // AumDuracionBlackFog seconds. StablishBlackFog stays false until the fog is fully
                // opaque, so this block is the fade-in.
                if (FacebookManager.Instance.TimerEndeless > 60 + AumBlckFog && FacebookManager.Instance.TimerEndeless < 60 + AumBlckFog + AumDuracionBlackFog && !StablishBlackFog)
                {
                    BlackFog.SetActive(true);
                    // timerBlackFog is a delay before the fade begins. Once it reaches 0 it stays
                    // at or below 0, and the fade-out block reuses that spent value, so later
                    // fades start without waiting.
                    timerBlackFog = timerBlackFog - Time.deltaTime;

                    if (timerBlackFog <= 0)
                    {
                        if (BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a < 1)
                        {
                            // Alpha rises by 0.1 per physics step, so from fully clear it takes
                            // about ten steps to reach 1. FacebookManager.Instance.BlackFog is
                            // raised from the first increment.
                            BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a + 0.1f);

                            FacebookManager.Instance.BlackFog = true;
                        }
                    }

                    if (timerBlackFog <= 0)
                    {
                        if (BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a >= 1)
                        {
                            // Float steps of 0.1 can land near but not exactly on 1, so alpha is
                            // snapped to exactly 1 before the fog counts as established.
                            BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1f);

                            // The fog sound starts once per fog, on the step it becomes opaque;
                            // StablishBlackFog then stops this block from running again in the
                            // same window.
                            SoundIDBlackFog = AndroidNativeAudio.play(FacebookManager.Instance.FileIDBlackFog, 1f, -1f, 1, 0, 1f);
                            StablishBlackFog = true;
                        }
                    }
                }

                // After the window closes, an established fog fades out by 0.1 alpha per step.
                if (FacebookManager.Instance.TimerEndeless > 60 + AumBlckFog + AumDuracionBlackFog && StablishBlackFog)
                {
                    timerBlackFog = timerBlackFog - Time.deltaTime;

                    if (timerBlackFog <= 0)
                    {
                        if (BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a >0)
                        {
                            BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
                        }
                    }

                    if (timerBlackFog <= 0)
                    {
                        if (BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
                        {
                            BlackFog.transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                            FacebookManager.Instance.BlackFog = false;
                            BlackFog.SetActive(false);
                            // Once clear, the next window is pushed later and made longer. With
                            // AumBlckFog 0 and AumDuracionBlackFog 10, the first fog covers 60–70
                            // s; AumBlckFog then becomes 0 + 20 + 10 = 30 and the duration 15, so
                            // the next fog covers 90–105 s.
                            AumBlckFog = AumBlckFog + 20 + AumDuracionBlackFog;
                            AumDuracionBlackFog = AumDuracionBlackFog + 5;
                            // Clearing StablishBlackFog re-arms the fade-in for that next window.
                            StablishBlackFog = false;
                        }
                    }
                }
            }

            // Plain endless run only: score, obstacle stages, Bloqueo unlocks and game-mode
            // notices.
            if (!FacebookManager.Instance.SpaceMode && !FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode)
            {
                // The score is whole seconds plus coins collected this run. It is rewritten every
                // step, including while the timer is stopped.
                PlayerPrefs.SetInt("CurrentScore", TiempoActualTotal + MonedasJuego);

                textPuntaje.text = PlayerPrefs.GetInt("CurrentScore").ToString();

                // Obstacle stages advance in a fixed chain: Basic1, Basic2, Jump, Invsbl, Turn,
                // Speed, Space, at 10, 15, 20, 22, 30 and 60 s. Each check clears the current flag
                // and sets the next. Because the checks run in order within one call, a timer
                // already past several thresholds passes through all of them in the same step.
                if(FacebookManager.Instance.ActiveBasic1 && !FacebookManager.Instance.ActiveJump && FacebookManager.Instance.TimerEndeless > 10)
                {
                    FacebookManager.Instance.ActiveBasic1 = false;
                    FacebookManager.Instance.ActiveBasic2 = true;
                }

                if (FacebookManager.Instance.ActiveBasic2 && !FacebookManager.Instance.ActiveJump && FacebookManager.Instance.TimerEndeless > 15)
                {
                    FacebookManager.Instance.ActiveBasic2 = false;
                    FacebookManager.Instance.ActiveJump = true;
                }

                if (FacebookManager.Instance.ActiveJump && !FacebookManager.Instance.ActiveInvsbl && FacebookManager.Instance.TimerEndeless > 20)
                {
                    FacebookManager.Instance.ActiveJump = false;
                    FacebookManager.Instance.ActiveInvsbl = true;
                }

                if (FacebookManager.Instance.ActiveInvsbl && !FacebookManager.Instance.ActiveTurn && FacebookManager.Instance.TimerEndeless > 22)
                {
                    FacebookManager.Instance.ActiveInvsbl = false;
                    FacebookManager.Instance.ActiveTurn = true;
                }

                if (FacebookManager.Instance.ActiveTurn && !FacebookManager.Instance.ActiveSpeed && FacebookManager.Instance.TimerEndeless > 30)
                {
                    FacebookManager.Instance.ActiveTurn = false;
                    FacebookManager.Instance.ActiveSpeed = true;
                }

                // The last stage switches to space music at 60 s, heard only with sound on.
                // QuitarMusicaNormal starts the fade-out of the normal track handled further down.
                if (FacebookManager.Instance.ActiveSpeed && !FacebookManager.Instance.ActiveSpace && FacebookManager.Instance.TimerEndeless > 60)
                {
                    FacebookManager.Instance.ActiveSpeed = false;
                    FacebookManager.Instance.ActiveSpace = true;
                    // This swaps which track the start and fade code treat as active, so from here
                    // MusicOver fades the space track instead of the normal one.
                    MusicaNormalActive = false;
                    MusicaSpaceActive = true;
                    if (SonidoActivado == 1) { MusicaSpace.transform.gameObject.GetComponent<AudioSource>().enabled = true; }
                    QuitarMusicaNormal = true;
                }

                // Each Bloqueo key is set to 0 once its time has passed, and the field is reloaded
                // from PlayerPrefs. The condition is then false from the next step, so the message
                // and sound fire once. Thresholds climb by 10 s from 10 to 140 s in the order
                // listed, which is not the order of the key numbers.
                if (Bloqueo01_11 == 1 && FacebookManager.Instance.TimerEndeless > 10)
                {
                    PlayerPrefs.SetInt("Bloqueo01_11", 0);
                    Bloqueo01_11 = PlayerPrefs.GetInt("Bloqueo01_11");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_12 == 1 && FacebookManager.Instance.TimerEndeless > 20)
                {
                    PlayerPrefs.SetInt("Bloqueo01_12", 0);
                    Bloqueo01_12 = PlayerPrefs.GetInt("Bloqueo01_12");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_04 == 1 && FacebookManager.Instance.TimerEndeless > 30)
                {
                    PlayerPrefs.SetInt("Bloqueo01_04", 0);
                    Bloqueo01_04 = PlayerPrefs.GetInt("Bloqueo01_04");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_06 == 1 && FacebookManager.Instance.TimerEndeless > 40)
                {
                    PlayerPrefs.SetInt("Bloqueo01_06", 0);
                    Bloqueo01_06 = PlayerPrefs.GetInt("Bloqueo01_06");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_07 == 1 && FacebookManager.Instance.TimerEndeless > 50)
                {
                    PlayerPrefs.SetInt("Bloqueo01_07", 0);
                    Bloqueo01_07 = PlayerPrefs.GetInt("Bloqueo01_07");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_03 == 1 && FacebookManager.Instance.TimerEndeless > 60)
                {
                    PlayerPrefs.SetInt("Bloqueo01_03", 0);
                    Bloqueo01_03 = PlayerPrefs.GetInt("Bloqueo01_03");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_05 == 1 && FacebookManager.Instance.TimerEndeless > 70)
                {
                    PlayerPrefs.SetInt("Bloqueo01_05", 0);
                    Bloqueo01_05 = PlayerPrefs.GetInt("Bloqueo01_05");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_09 == 1 && FacebookManager.Instance.TimerEndeless > 80)
                {
                    PlayerPrefs.SetInt("Bloqueo01_09", 0);
                    Bloqueo01_09 = PlayerPrefs.GetInt("Bloqueo01_09");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo01_10 == 1 && FacebookManager.Instance.TimerEndeless > 90)
                {
                    PlayerPrefs.SetInt("Bloqueo01_10", 0);
                    Bloqueo01_10 = PlayerPrefs.GetInt("Bloqueo01_10");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo02_11 == 1 && FacebookManager.Instance.TimerEndeless > 100)
                {
                    PlayerPrefs.SetInt("Bloqueo02_11", 0);
                    Bloqueo02_11 = PlayerPrefs.GetInt("Bloqueo02_11");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo02_12 == 1 && FacebookManager.Instance.TimerEndeless > 110)
                {
                    PlayerPrefs.SetInt("Bloqueo02_12", 0);
                    Bloqueo02_12 = PlayerPrefs.GetInt("Bloqueo02_12");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo02_03 == 1 && FacebookManager.Instance.TimerEndeless > 120)
                {
                    PlayerPrefs.SetInt("Bloqueo02_03", 0);
                    Bloqueo02_03 = PlayerPrefs.GetInt("Bloqueo02_03");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo02_04 == 1 && FacebookManager.Instance.TimerEndeless > 130)
                {
                    PlayerPrefs.SetInt("Bloqueo02_04", 0);
                    Bloqueo02_04 = PlayerPrefs.GetInt("Bloqueo02_04");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                if (Bloqueo02_05 == 1 && FacebookManager.Instance.TimerEndeless > 140)
                {
                    PlayerPrefs.SetInt("Bloqueo02_05", 0);
                    Bloqueo02_05 = PlayerPrefs.GetInt("Bloqueo02_05");
                    ShowNewMess();
                    PlayOhYeahSound = true;
                }

                // Game-mode notices fire when this run reaches 20, 30, 45 or 60 s and the stored
                // previous total was below that mark. A previous total at or above a mark
                // suppresses its notice, and each ModeNDone flag keeps a notice to one per run.
                if(TiempoAnteriorTotal < 20 && TiempoActualTotal >= 20 && !Mode1Done)
                {
                    ShowNewGameMode();
                    Mode1Done = true;
                }

                if (TiempoAnteriorTotal < 30 && TiempoActualTotal >= 30 && !Mode2Done)
                {
                    ShowNewGameMode();
                    Mode2Done = true;
                }

                if (TiempoAnteriorTotal < 45 && TiempoActualTotal >= 45 && !Mode3Done)
                {
                    ShowNewGameMode();
                    Mode3Done = true;
                }

                if (TiempoAnteriorTotal < 60 && TiempoActualTotal >= 60 && !Mode4Done)
                {
                    ShowNewGameMode();
                    Mode4Done = true;
                }
            }
        }

        // Fixed-length levels pick their background animation from the share of TimeLevel used so
        // far; each Color flag lets its animation start only once.
        if (!EstNivelEndless_01 && !MostrarResultadoJuego && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
        {
            TimerPuntos = TimerPuntos + Time.deltaTime;
            // Percentage of the level elapsed. With TimeLevel 40, after 10.4 s this is 26, past
            // 25, so FondoColor1 plays; FondoColor2 follows after 20 s and FondoColor3 after 30 s.
            PorcentajeColores = TimerPuntos * 100 / FacebookManager.Instance.TimeLevel;

            if(PorcentajeColores > 25 && !Color1)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor1");
                Color1 = true;
            }

            if (PorcentajeColores > 50 && !Color2)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor2");
                Color2 = true;
            }

            if (PorcentajeColores > 75 && !Color3)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor3");
                Color3 = true;
            }
        }

        // Endless runs cycle four colour animations instead. Each plays when TimerEndeless passes
        // its own mark, which then moves 80 s later, so every animation repeats every 80 s (a mark
        // of 20 fires at 20, 100 and 180 s).
        if (EstNivelEndless_01 && !MostrarResultadoJuego && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio)
        {
            if (FacebookManager.Instance.TimerEndeless > timeColor1)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor1");
                timeColor1 = timeColor1 + 80;
            }

            if (FacebookManager.Instance.TimerEndeless > timeColor2)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor2");
                timeColor2 = timeColor2 + 80;
            }

            if (FacebookManager.Instance.TimerEndeless > timeColor3)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor3");
                timeColor3 = timeColor3 + 80;
            }

            if (FacebookManager.Instance.TimerEndeless > timeColor4)
            {
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColor4");
                timeColor4 = timeColor4 + 80;
            }
        }

        // On the result screen or at game over, the fade-out animation starts once, guarded by
        // Color4, for either level type.
        if (MostrarResultadoJuego || FacebookManager.Instance.GameOver)
        {
            if(!Color4)
            { 
                FondoColores.transform.gameObject.GetComponent<Animation>().Play("FondoColorFadeOut");
                Color4 = true;
            }
        }

        // AplicarVel is raised by the start block further down, so motion begins on the step after
        // the start signal; before that, no velocity is written here.
        if (AplicarVel)
        {
            if (!EstNivelEndless_01)
            {
                // Fixed-length levels move at the level's base speed every step.
                CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel);
            }

            if (EstNivelEndless_01)
            {
                // A multiplier above 1 adds speed along the axis being travelled; a stopped timer
                // or a multiplier of 1 uses the base speed. A multiplier outside 1–5 writes no
                // velocity that step.
                if (Multiplicador == 1 || FacebookManager.Instance.StopTimerEndeless)
                {
                    CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel);
                }

                // Offsets per multiplier 2–5 are vertical 0.2/0.4/0.6/0.8 and lateral
                // 0.1/0.2/0.3/0.5. Down and left subtract, matching how VelDown and VelIzq grow by
                // subtraction in the ramp below. If several direction flags are set, the last one
                // checked (left) wins.
                if (Multiplicador == 2 && !FacebookManager.Instance.StopTimerEndeless)
                {
                    if(GoingUp)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel + 0.2f);
                    }

                    if(GoingDown)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel - 0.2f);
                    }

                    if(GoingRight)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat + 0.1f, VelNivel);
                    }

                    if(GoingLeft)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat - 0.1f, VelNivel);
                    }
                }

                if (Multiplicador == 3 && !FacebookManager.Instance.StopTimerEndeless)
                {
                    if (GoingUp)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel + 0.4f);
                    }

                    if (GoingDown)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel - 0.4f);
                    }

                    if (GoingRight)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat + 0.2f, VelNivel);
                    }

                    if (GoingLeft)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat - 0.2f, VelNivel);
                    }
                }

                if (Multiplicador == 4 && !FacebookManager.Instance.StopTimerEndeless)
                {
                    if (GoingUp)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel + 0.6f);
                    }

                    if (GoingDown)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel - 0.6f);
                    }

                    if (GoingRight)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat + 0.3f, VelNivel);
                    }

                    if (GoingLeft)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat - 0.3f, VelNivel);
                    }
                }

                if (Multiplicador == 5 && !FacebookManager.Instance.StopTimerEndeless)
                {
                    if (GoingUp)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel + 0.8f);
                    }

                    if (GoingDown)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel - 0.8f);
                    }

                    if (GoingRight)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat + 0.5f, VelNivel);
                    }

                    if (GoingLeft)
                    {
                        CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat - 0.5f, VelNivel);
                    }
                }

                // Speed ramp: each time TimerEndeless passes AumVel, the vertical speeds grow by
                // 0.2 and the lateral speeds by 0.1. The speed for the current direction becomes
                // the base, with the other axis zeroed. The velocity above is already written this
                // step, so the multiplier branches apply the new base from the next step. VelUp
                // reaching 7.0 stops the ramp for all four speeds.
                if (FacebookManager.Instance.TimerEndeless > AumVel && VelUp < 7.0f)
                {
                    VelUp = VelUp + 0.2f;
                    VelDown = VelDown - 0.2f;
                    VelDer = VelDer + 0.1f; 
                    VelIzq = VelIzq - 0.1f;

                    if(GoingUp)
                    {
                        VelNivelLat = 0.0f;
                        VelNivel = VelUp;
                    }

                    if (GoingDown)
                    {
                        VelNivelLat = 0.0f;
                        VelNivel = VelDown;
                    }

                    if(GoingLeft)
                    {
                        VelNivel = 0.0f;
                        VelNivelLat = VelIzq;
                    }

                    if(GoingRight)
                    {
                        VelNivel = 0.0f;
                        VelNivelLat = VelDer;
                    }

                    // The next ramp comes 10 s later up to the first minute and 20 s later after
                    // it. With AumVel starting at 10, ramps fall at 10, 20 … 60 s; AumVel then
                    // becomes 80, 100 and so on.
                    if (FacebookManager.Instance.TimerEndeless <= 60)
                    {
                        AumVel = AumVel + 10;
                    }

                    if (FacebookManager.Instance.TimerEndeless > 60f)
                    {
                        AumVel = AumVel + 20;
                    }
                }
            }

            // Easy mode overwrites whatever the multiplier branches wrote with the base speed, so
            // multipliers do not change speed in Easy.
            if(EstNivelEndless_01 && FacebookManager.Instance.EasyMode)
            {
                CamaraAMover.GetComponent<Rigidbody2D>().velocity = new Vector2(VelNivelLat, VelNivel);
            }
        }

        // On the first step after the start signal, the active background track is enabled and the
        // waiting loop disabled (both only with sound on), and motion is allowed. Iniciado keeps
        // this to once per run.
        if(FacebookManager.Instance.Inicio && !Iniciado)
        {
            if (SonidoActivado == 1)
            {
                if (MusicaNormalActive)
                {
                    Camara.transform.gameObject.GetComponent<AudioSource>().enabled = true;
                }

                if (MusicaSpaceActive)
                {
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource>().enabled = true;
                }

                WaitingSound.transform.gameObject.GetComponent<AudioSource>().enabled = false;
            }

            AplicarVel = true;

            Iniciado = true;
        }

        // MusicOver lowers the active track by 0.01 volume per physics step for timerMusicOver
        // seconds, then stops it and sets volume back to 0.9 for its next play. At a 0.02 s fixed
        // step, one second is 50 steps, a drop of 0.5. The timer is reset to 1 s for the next use.
        if (MusicOver && SonidoActivado == 1)
        {
            timerMusicOver = timerMusicOver - Time.deltaTime;

            if(timerMusicOver>= 0)
            {
                if(MusicaNormalActive)
                {
                    Camara.transform.gameObject.GetComponent<AudioSource>().volume = Camara.transform.gameObject.GetComponent<AudioSource>().volume - 0.01f;
                }

                if (MusicaSpaceActive)
                {
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource>().volume = MusicaSpace.transform.gameObject.GetComponent<AudioSource>().volume - 0.01f;
                }

            }
            if(timerMusicOver <= 0)
            {
                if(MusicaNormalActive)
                {
                    Camara.transform.gameObject.GetComponent<AudioSource>().Stop();

                    Camara.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
                }

                if (MusicaSpaceActive)
                {
                    MusicaSpace.transform.gameObject.GetComponent<AudioSource>().Stop();

                    MusicaSpace.transform.gameObject.GetComponent<AudioSource>().volume = 0.9f;
                }

                timerMusicOver = 1f ;

                MusicOver = false;
            }
        }

        // Raised when space music takes over: the normal track fades the same way for one second
        // and is then stopped and disabled. Unlike MusicOver, this does not check SonidoActivado.
        if (QuitarMusicaNormal)
        {
            timerQuitarMusicaNormal = timerQuitarMusicaNormal - Time.deltaTime;

            if (timerQuitarMusicaNormal >= 0)
            {

                Camara.transform.gameObject.GetComponent<AudioSource>().volume = Camara.transform.gameObject.GetComponent<AudioSource>().volume - 0.01f;

            }
            if (timerQuitarMusicaNormal <= 0)
            {
                Camara.transform.gameObject.GetComponent<AudioSource>().Stop();

                Camara.transform.gameObject.GetComponent<AudioSource>().enabled = false;

                timerQuitarMusicaNormal = 1f;

                QuitarMusicaNormal = false;
            }
        }

        // Game-over music starts once. Its volume then climbs by 0.01 each time timerMusicGO runs
        // out, with the timer reset to 0.03 s, until it reaches 0.4; from silence that takes 40
        // raises.
        if (PlayMusicGO && SonidoActivado == 1)
        {
            if(!MusicGOPlayed)
            {
                Debug.Log("play a musica");
                MusicGameOver.transform.gameObject.GetComponent<AudioSource>().Play();

                MusicGOPlayed = true;
            }

            timerMusicGO = timerMusicGO - Time.deltaTime;

            if (timerMusicGO <= 0 && MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume < 0.4f)
            {
                MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume = MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume + 0.01f;
                timerMusicGO = 0.03f;
            }

            if(MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume >= 0.4f)
            {
                PlayMusicGO = false;
            }
        }

        // The reverse fade: volume drops by 0.01 per 0.03 s interval while it is above 0.
        if (QuitarMusicGO && SonidoActivado == 1)
        {
            timerMusicGO = timerMusicGO - Time.deltaTime;

            if (timerMusicGO <= 0 && MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume > 0f)
            {
                MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume = MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume - 0.01f;
                timerMusicGO = 0.03f;
            }

            if (MusicGameOver.transform.gameObject.GetComponent<AudioSource>().volume <= 0f)
            {
                PlayMusicGO = false;
            }
        }

        // Each block below turns a request flag raised elsewhere into one native sound from the
        // pool loaded in FacebookManager.Awake, keeps the returned stream id and clears the flag.
        // With sound off, the flags are left set.
        if (SonidoActivado == 1 && PlaySlowSound)
        {
            SoundIDSlowMotion = AndroidNativeAudio.play(FacebookManager.Instance.FileIDSlowMotion, 1f, -1f, 1, 0, 1f);
            PlaySlowSound = false;
        }

        if (SonidoActivado == 1 && PlayCrashShieldSound)
        {
            SoundIDQuitarEscudo = AndroidNativeAudio.play(FacebookManager.Instance.FileIDQuitarEscudo, 1f, -1f, 1, 0, 1f);
            PlayCrashShieldSound = false;
        }

        if (SonidoActivado == 1 && PlayStarSound)
        {
            SoundIDStarSound = AndroidNativeAudio.play(FacebookManager.Instance.FileIDStarSound, 1f, -1f, 1, 0, 1f);
            PlayStarSound = false;
        }

        if (SonidoActivado == 1 && PlayTreasureSound)
        {
            SoundIDTreasureSound = AndroidNativeAudio.play(FacebookManager.Instance.FileIDTreasureSound, 1f, -1f, 1, 0, 1f);
            PlayTreasureSound = false;
        }

        if (SonidoActivado == 1 && PlayMusicaVictoria)
        {
            // Victory music is an AudioSource on its own object rather than a pooled native sound.
            MusicaVictoria.transform.gameObject.GetComponent<AudioSource>().Play();
            PlayMusicaVictoria = false;
        }

        if (SonidoActivado == 1 && PlayCornetasVictoria)
        {
            SoundIDCornetasVictoria = AndroidNativeAudio.play(FacebookManager.Instance.FileIDCornetasVictoria, 1f, -1f, 1, 0, 1f);
            PlayCornetasVictoria = false;
        }

        if (SonidoActivado == 1 && PlayGetPrizeSound)
        {
            SoundIDGetPrize = AndroidNativeAudio.play(FacebookManager.Instance.FileIDGetPrize, 1f, -1f, 1, 0, 1f);
            PlayGetPrizeSound = false;
        }

        if (SonidoActivado == 1 && PlayCrashSound)
        {
            SoundIDCrash = AndroidNativeAudio.play(FacebookManager.Instance.FileIDCrash, 1f, -1f, 1, 0, 1f);
            PlayCrashSound = false;
        }

        if (SonidoActivado == 1 && PlayJumpSound)
        {
            SoundIDJump = AndroidNativeAudio.play(FacebookManager.Instance.FileIDJump, 1f, -1f, 1, 0, 1f);
            PlayJumpSound = false;
        }

        if (SonidoActivado == 1 && PlayLandSound)
        {
            SoundIDLand = AndroidNativeAudio.play(FacebookManager.Instance.FileIDLand, 1f, -1f, 1, 0, 1f);
            PlayLandSound = false;
        }

        if (SonidoActivado == 1 && PlayReadySound)
        {
            SoundIDReady = AndroidNativeAudio.play(FacebookManager.Instance.FileIDReady, 1f, -1f, 1, 0, 1f);
            PlayReadySound = false;
        }

        if (SonidoActivado == 1 && PlayGoSound)
        {
            // The Go request plays the file loaded as pumCount.
            SoundIDGo = AndroidNativeAudio.play(FacebookManager.Instance.FileIDpumCount, 1f, -1f, 1, 0, 1f);
            PlayGoSound = false;
        }

        if (SonidoActivado == 1 && PlayOhYeahSound)
        {
            SoundIDOhYeah = AndroidNativeAudio.play(FacebookManager.Instance.FileIDOhYeah, 1f, -1f, 1, 0, 1f);
            PlayOhYeahSound = false;
        }

        if (SonidoActivado == 1 && PlayHahaSound)
        {
            SoundIDHaha = AndroidNativeAudio.play(FacebookManager.Instance.FileIDHaha, 1f, -1f, 1, 0, 1f);
            PlayHahaSound = false;
        }

        if (SonidoActivado == 1 && PlayOhNoSound)
        {
            SoundIDOhNo = AndroidNativeAudio.play(FacebookManager.Instance.FileIDOhNo, 1f, -1f, 1, 0, 1f);
            PlayOhNoSound = false;
        }

        if (SonidoActivado == 1 && PlayOhNo1Sound)
        {
            SoundIDOhNo1 = AndroidNativeAudio.play(FacebookManager.Instance.FileIDOhNo1, 1f, -1f, 1, 0, 1f);
            PlayOhNo1Sound = false;
        }

        if (SonidoActivado == 1 && PlayShieldOnSound)
        {
            SoundIDShieldOn = AndroidNativeAudio.play(FacebookManager.Instance.FileIDShieldOn, 1f, -1f, 1, 0, 1f);
            PlayShieldOnSound = false;
        }

        if (SonidoActivado == 1 && PlayArgSound)
        {
            SoundIDArg = AndroidNativeAudio.play(FacebookManager.Instance.FileIDArg, 1f, -1f, 1, 0, 1f);
            PlayArgSound = false;
        }

        if (SonidoActivado == 1 && PlayVictorySound)
        {
            SoundIDVictory = AndroidNativeAudio.play(FacebookManager.Instance.FileIDVictory, 1f, -1f, 1, 0, 1f);
            PlayVictorySound = false;
        }

        if (SonidoActivado == 1 && PlayHighScoreSound)
        {
            SoundIDHighScore = AndroidNativeAudio.play(FacebookManager.Instance.FileIDHighScore, 1f, -1f, 1, 0, 1f);
            PlayHighScoreSound = false;
        }

        if (SonidoActivado == 1 && PlayEnergySound)
        {
            SoundIDEnergy = AndroidNativeAudio.play(FacebookManager.Instance.FileIDEnergy, 1f, -1f, 1, 0, 1f);
            PlayEnergySound = false;
        }

        if (SonidoActivado == 1 && PlayBonus_FullSound)
        {
            SoundIDBonus_Full = AndroidNativeAudio.play(FacebookManager.Instance.FileIDBonus_Full, 1f, -1f, 1, 0, 1f);
            PlayBonus_FullSound = false;
        }

        if (SonidoActivado == 1 && PlayBonus_IncreasingSound)
        {
            SoundIDBonus_Increasing = AndroidNativeAudio.play(FacebookManager.Instance.FileIDBonus_Increasing, 1f, -1f, 1, 0, 1f);
            PlayBonus_IncreasingSound = false;
        }

        if (SonidoActivado == 1 && PlayBonusLostSound)
        {
            SoundIDBonusLost = AndroidNativeAudio.play(FacebookManager.Instance.FileIDBonusLost, 1f, -1f, 1, 0, 1f);
            PlayBonusLostSound = false;
        }

        if (SonidoActivado == 1 && PlayGetGemSound)
        {
            SoundIDGetGem = AndroidNativeAudio.play(FacebookManager.Instance.FileIDGetGem, 1f, -1f, 1, 0, 1f);
            PlayGetGemSound = false;
        }

        if (SonidoActivado == 1 && PlayGetItemSound)
        {
            SoundIDGetItem = AndroidNativeAudio.play(FacebookManager.Instance.FileIDGetItem, 1f, -1f, 1, 0, 1f);
            PlayGetItemSound = false;
        }

        if (SonidoActivado == 1 && PlayGetPointSound)
        {
            SoundIDGetPoint = AndroidNativeAudio.play(FacebookManager.Instance.FileIDGetPoint, 1f, -1f, 1, 0, 1f);
            PlayGetPointSound = false;
        }

        if (SonidoActivado == 1 && PlayGetPoint1Sound)
        {
            SoundIDGetPoint1 = AndroidNativeAudio.play(FacebookManager.Instance.FileIDGetPoint1, 1f, -1f, 1, 0, 1f);
            PlayGetPoint1Sound = false;
        }
    }
}
