/*
 * Every frame sets the Spanish and English notices from ControladorJuego.Instance.GiroGratisListo:
 * an availability message when true, an "available in" lead-in for the countdown otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvisoGiroGratis : MonoBehaviour {

	public Text Aviso_ES;
	public Text Aviso_EN;


	// Update is called once per frame
	void Update () 
	{
		if(ControladorJuego.Instance.GiroGratisListo)
		{	
			Aviso_ES.text = "Giro gratis disponible!!";
			Aviso_EN.text = "Free Spin Available !!";
		}

		if(!ControladorJuego.Instance.GiroGratisListo)
		{	
			Aviso_ES.text = "Giro gratis disponible en:";
			Aviso_EN.text = "Free Spin available in:";
		}
	}
}
