/*
 * Runs a one-hour cooldown for a free-spin button on the device clock and keeps the unlock time in
 * PlayerPrefs as the string form of DateTime.ToBinary. Start restores that time, or treats the
 * spin as ready when none is saved, then positions the countdown labels for language 1 or 2.
 * Update re-checks every frame and sends AlistarBoton30min or QuitarBoton30min to the
 * GameOver-tagged object. GuardarTime only raises a flag, and the next Update stores now plus one
 * hour. MostrarTiempoAviso and OcultarTiempoAviso show or hide the mm:ss labels.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Diagnostics;

public class ControladorBotonGratis : MonoBehaviour {
	
	DateTime RealTime;
	DateTime HoraASeguir;
	int Minutos;
	int Segundos;
	public bool MostrarDifer;
	bool Giro30minListo;
	/// <summary>
	/// Set by GuardarTime and cleared by Update right after saving, so each request saves once, on
	/// the next frame.
	/// </summary>
	public bool GuardarHora;

	public Text AvisoTiempoMin;
	public Text AvisoTiempoSec;
	public Text AvisoTiempoPuntos;




	void Start () {

		RealTime = System.DateTime.Now;

		if (!PlayerPrefs.HasKey("HoraASeguir"))
		{	
			// With no saved time, HoraASeguir equals now, so the check below marks the spin ready.
			HoraASeguir = RealTime;
		}

		if (PlayerPrefs.HasKey("HoraASeguir"))
		{	
			//convertir la string en un long para despues convertirlo a DateTime nuevamente
			long convertido = Convert.ToInt64(PlayerPrefs.GetString("HoraASeguir"));
			// Reverses the ToBinary call used in Update; the stored string must parse as a 64-bit
			// integer or Convert.ToInt64 throws.
			DateTime HoraObtenida = DateTime.FromBinary(convertido);
			HoraASeguir = HoraObtenida;
		}


		if( HoraASeguir <= RealTime )
			{
				Giro30minListo = true;
			}

			if( HoraASeguir > RealTime )
			{
				Giro30minListo = false;
			}

			if(Giro30minListo)
			{
				GameObject.FindGameObjectWithTag("GameOver").SendMessage("AlistarBoton30min");
			}
			
			if(!Giro30minListo)
			{
				GameObject.FindGameObjectWithTag("GameOver").SendMessage("QuitarBoton30min");
			}


			if (FacebookManager.Instance.Idioma == 1)
			{
				AvisoTiempoMin.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (89f, -178f, 0f);
				AvisoTiempoPuntos.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (123f, -178f, 0f);
				AvisoTiempoSec.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (156f, -178f, 0f);
			}
			
			if (FacebookManager.Instance.Idioma == 2)
			{
				AvisoTiempoMin.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (102f, -178f, 0f);
				AvisoTiempoPuntos.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (136f, -178f, 0f);
				AvisoTiempoSec.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3 (169f, -178f, 0f);
			} 

	}

	void Update () {


		RealTime = System.DateTime.Now;

		if (GuardarHora)
		{
			// For example, saving at 14:20:00 stores 15:20:00 as the unlock time.
			HoraASeguir = RealTime.AddHours(1);
			PlayerPrefs.SetString("HoraASeguir", HoraASeguir.ToBinary().ToString());

			UnityEngine.Debug.Log("hora guardada");
			GuardarHora = false;		
		}


		if( HoraASeguir <= RealTime )
		{
			Giro30minListo = true;
			AvisoTiempoPuntos.text = string.Empty;
			AvisoTiempoMin.text = string.Empty;
			AvisoTiempoSec.text = string.Empty;
		}

		if( HoraASeguir > RealTime )
		{
			Giro30minListo = false;

			if(MostrarDifer)
			{
				// Minutes and Seconds are components of the TimeSpan, not totals, so any whole
				// hours are dropped from the display.
				Minutos = (HoraASeguir - RealTime).Minutes;
				Segundos = (HoraASeguir - RealTime).Seconds;

				AvisoTiempoPuntos.text = ":";

				// Pads to two digits, so 7 minutes shows as "07".
				if(Minutos < 10)
				{
					AvisoTiempoMin.text = "0" + Minutos.ToString();
				}

				if(Minutos >= 10)
				{
					AvisoTiempoMin.text = Minutos.ToString();
				}

				if(Segundos < 10)
				{
					AvisoTiempoSec.text = "0" + Segundos.ToString();
				}

				if(Segundos >= 10)
				{
					AvisoTiempoSec.text = Segundos.ToString();
				}
			}
		}


		// These messages go out every frame, not only when readiness changes.
		if(Giro30minListo)
		{
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("AlistarBoton30min");
		}
		
		if(!Giro30minListo)
		{
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("QuitarBoton30min");
		}

	}

	public void GuardarTime () {
		GuardarHora = true;
	}

	public void MostrarTiempoAviso ()
	{
		MostrarDifer = true;
		
		AvisoTiempoPuntos.gameObject.SetActive(true);
		AvisoTiempoMin.gameObject.SetActive(true);
		AvisoTiempoSec.gameObject.SetActive(true);		
	}
	
	public void OcultarTiempoAviso ()
	{
		MostrarDifer = false;
		
		AvisoTiempoPuntos.gameObject.SetActive(false);
		AvisoTiempoMin.gameObject.SetActive(false);
		AvisoTiempoSec.gameObject.SetActive(false);
	}


}
