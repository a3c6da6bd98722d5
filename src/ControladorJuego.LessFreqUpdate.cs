/*
 * Polls shared state about ten times a second in a never-ending coroutine, reacting to one-shot
 * flags on FacebookManager.Instance and keeping UI and effect objects in step with this
 * controller's fields. Each flag on FacebookManager.Instance is handled and then cleared, so its
 * work runs once per time it is raised. The energy canvas, chest, slow and shield effects,
 * roulette buttons and roulette prize check are all re-applied on every pass rather than on
 * change. Two small methods switch on power-up buttons, and a second coroutine clears the opening
 * tutorial notices after a delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class ControladorJuego : MonoBehaviour
{	
	/// <summary>
	/// Runs until the owning MonoBehaviour stops it or is disabled. WaitForSeconds uses scaled
	/// time, so passes stall while Time.timeScale is 0.
	/// </summary>
	IEnumerator LessFreqUpdate(){
		while(true)
		{
			// The flag is cleared only after DarRecompensa returns, so the reward is given once
			// per successful video.
			if(FacebookManager.Instance.ColonyVidSuccess){
				FacebookManager.Instance.AC_x3 = false;
				FacebookManager.Instance.AC_rev = false;
				DarRecompensa();
				FacebookManager.Instance.ColonyVidSuccess = false;
			}
			
			// A failed video clears the same AC_x3 and AC_rev flags but calls RevisarSiHayVid
			// instead of giving the reward.
			if(FacebookManager.Instance.ColonyVidFailed){
				FacebookManager.Instance.AC_x3 = false;
				FacebookManager.Instance.AC_rev = false;
				RevisarSiHayVid();
				FacebookManager.Instance.ColonyVidFailed = false;
			}
				
		   
			// GameOver picks the track: true pauses MusicGameOver, false pauses MusicaVictoria.
			// The request flag is then cleared so the pause is applied once.
			if(FacebookManager.Instance.GamePaused){
				if(FacebookManager.Instance.GameOver){
					MusicGameOver.transform.gameObject.GetComponent<AudioSource>().Pause();
				}
				
				if(!FacebookManager.Instance.GameOver){
					MusicaVictoria.transform.gameObject.GetComponent<AudioSource>().Pause();
				}
				
				SonidoActivado = 0;
				FacebookManager.Instance.GamePaused = false;
			}
			
			// Mirrors the pause block, resuming the same track chosen by GameOver and restoring
			// SonidoActivado to 1.
			if(FacebookManager.Instance.GameUnPaused){
				if(FacebookManager.Instance.GameOver){
					MusicGameOver.transform.gameObject.GetComponent<AudioSource>().UnPause();
				}
				if(!FacebookManager.Instance.GameOver){
					MusicaVictoria.transform.gameObject.GetComponent<AudioSource>().UnPause();
				}
				
				SonidoActivado = 1;
				FacebookManager.Instance.GameUnPaused = false;
			}
		
			// With no menu open, the energy canvas height depends on MostrarResultadoJuego: y is
			// 642 while the result shows, otherwise 0. Its x and z are kept.
			if(!ShopMenu && !RouletteMenu){

				if(!FacebookManager.Instance.Tutorial0101){
					EnergyCanvas.SetActive(true);
				}
					
				ChestMana.SetActive(true);

				if(MostrarResultadoJuego){
					EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 642, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
				}else{
					EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 0, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
				}
				
			}
				
			// The shop block runs after the block above, so its y of 689 is the one that holds for
			// this pass.
			if(ShopMenu){
				if(!FacebookManager.Instance.Tutorial0101){
					EnergyCanvas.SetActive(true);
				}
				EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 689, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
			}
			
			// Runs last among the layout blocks, so with RouletteMenu set its y of 693 wins, and
			// ChestMana is hidden even though the first block showed it.
			if(ShopMenu || RouletteMenu){
				LevelLable.text = string.Empty;
				
				if(RouletteMenu){
					EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.x, 693, EnergyCanvas.transform.gameObject.GetComponent<RectTransform>().localPosition.z);
				}
				
				ChestMana.SetActive(false);
			}
			
			// Slow
			
			if(Ralentizar){
				// The overlay stays on for as long as Ralentizar is set. The player effect shows
				// only while at least one finger touches the screen.
				SlowEfect.SetActive(true);
				
				if (Input.touchCount > 0){
					//If the number of finger across the screen is higher than 0
					SlowEfectPlayer.SetActive(true);
				}
				if(Input.touchCount <= 0){
					SlowEfectPlayer.SetActive(false);
				}
				
			}
			
			// Both slow objects are forced off whenever the slow state ends.
			if(!Ralentizar){
				SlowEfect.SetActive(false);
				SlowEfectPlayer.SetActive(false);
			}
			
			// Shield
			
			if(EscudoActivo){
				// Same touch rule as the slow effect: the player's shield shows only while the
				// screen is touched.
				ShieldEfect.SetActive(true);
				
				if (Input.touchCount > 0){
					//If the number of finger across the screen is higher than 0
					ShieldEfectPlayer.SetActive(true);
				}
				if(Input.touchCount <= 0){
					ShieldEfectPlayer.SetActive(false);
				}
			}
			
			if(!EscudoActivo){
				ShieldEfect.SetActive(false);
				ShieldEfectPlayer.SetActive(false);
			}
			
			//Roulette
			
			if(!FacebookManager.Instance.Inicio){
				// Skipped entirely while Inicio is set. GiroGratisListo simply follows
				// Giro30minListo.
				if(Giro30minListo){
					GiroGratisListo = true;
					if(MostrarResultadoJuego && timerMostrarStars <= 0){
						// The victory marker is set only after timerMostrarStars has run down to 0
						// or below.
						FacebookManager.Instance.NumberVictory = "1";
					}
					if(MostrarPuntSegGameOver){
						FacebookManager.Instance.NumberGameOver = "1";
					}
				}
				
				// When no spin is ready, both markers are emptied, but only for the result screen
				// that is currently showing.
				if(!Giro30minListo){
					GiroGratisListo = false;
					if(MostrarResultadoJuego){
						FacebookManager.Instance.NumberVictory = string.Empty;
					}
					if(MostrarPuntSegGameOver){
						FacebookManager.Instance.NumberGameOver = string.Empty;
					}
				}
				
				if(!GiroGratisListo){
					RouletteButton.transform.gameObject.GetComponent<Animation>().enabled = false;
					RouletteButton1.SetActive(false);
					RouletteButton2.SetActive(false);
					RouletteButton3.SetActive(false);
					RouletteButton4.SetActive(false);
					RouletteButton5.SetActive(false);
				}
				
				if(GiroGratisListo){
					RouletteButton.transform.gameObject.GetComponent<Animation>().Play("RouletteIcon");
					RouletteButton.transform.gameObject.GetComponent<Animation>().enabled = true;
					RouletteButton1.SetActive(true);
					RouletteButton2.SetActive(true);
					RouletteButton3.SetActive(true);
					RouletteButton4.SetActive(true);
					RouletteButton5.SetActive(true);
				}
			}
			
			if(RouletteMenu){
				// Needs an active object tagged ControladorRuleta, which receives
				// MostrarTiempoAviso on every pass while the roulette is open.
				GameObject.FindGameObjectWithTag("ControladorRuleta").SendMessage("MostrarTiempoAviso");
				// Mover RouletteContent en el eje x la misma que la cámara
				RouletteContent.transform.gameObject.transform.position = new Vector3(Camara.transform.gameObject.transform.position.x, RouletteContent.transform.gameObject.transform.position.y, RouletteContent.transform.gameObject.transform.position.z);
				
				// While the first roulette tutorial shows, the free and paid controls are left as
				// they are.
				if(!FacebookManager.Instance.ShowingFirstRouletteTuto){
					if(Giro30minListo){
						GoFree.SetActive(true);
						GoPaid.transform.gameObject.GetComponent<Collider>().enabled = false;
					}
					
					if(!Giro30minListo){
						GoFree.SetActive(false);
						GoPaid.transform.gameObject.GetComponent<Collider>().enabled = true;
					}
				}
				
				// Fires once after RevisarAnimPremio is raised and none of the sixteen listed
				// prize clips is playing. Clearing RevisarAnimPremio stops DarPremio from being
				// set again on later passes.
				if(RevisarAnimPremio && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Revive1A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Revive1B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Slow1A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Slow1B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Shield1A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Shield1B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Revive2A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Revive2B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Slow2A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Slow2B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Shield2A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Shield2B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Key1A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Key1B") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Coins1A") && !RouletteContent.transform.gameObject.GetComponent<Animation>().IsPlaying("Coins1B")){
					DarPremio = true;
					RevisarAnimPremio = false;
				}
			}
			
			
			
			// El Update se ejecuta cada 0.1 segundos
			
			yield return new WaitForSeconds(0.1f);
				
			
		}
		
	}
	
	/// <summary>
	/// Only turns the slow button on; nothing in this code turns it off.
	/// </summary>
	public void ActivarBotonSlow(){
		
		SlowButton.SetActive(true);
		
	}
	
	public void ActivarBotonShield(){
		
		ShieldButton.SetActive(true);
		
	}	
	
	/// <summary>
	/// Waits two seconds of scaled time, then calls FirstTuto.Instance.QuitarAvisos once.
	/// </summary>
	IEnumerator QuitarAvisoInicial(){
			// Dos segundos al inicio
	
			yield return new WaitForSeconds(2.0f);
			FirstTuto.Instance.QuitarAvisos();
			
	}
	
}
