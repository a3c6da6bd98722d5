/*
 * Each time the object is enabled, its SpriteRenderer, Text, Image and Button are switched on if
 * FacebookManager.Instance.Idioma is 1 and off for any other value. Components the object lacks
 * are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnglishItem : MonoBehaviour {

	public EnglishItem ()

	{

	}

	void OnEnable()
	{
		Debug.Log("iniciado");


		// The language is read again on every enable, so a change only shows the next time this
		// object is enabled.
		int idioma                    = FacebookManager.Instance.Idioma;
		SpriteRenderer SpriteRend     = transform.gameObject.GetComponent<SpriteRenderer>();
		Text TextoRend  			  = transform.gameObject.GetComponent<Text>();
		Image ImageRend 			  = transform.gameObject.GetComponent<Image>();
		Button BtnRend 				  = transform.gameObject.GetComponent<Button>();

		if (SpriteRend != null)
		{
			if (idioma == 1)
			{
				SpriteRend.enabled = true;
			} else 
			{
				SpriteRend.enabled = false;
			}
		}
		
		if (TextoRend != null)
		{
			if (idioma == 1)
			{
				TextoRend.enabled = true;
			} else 
			{
				TextoRend.enabled = false;
			}
		}


		
		if (ImageRend != null)
		{
			if (idioma == 1)
			{
				ImageRend.enabled = true;
			} else 
			{
				ImageRend.enabled = false;
			}
		}
		
		if (BtnRend != null)
		{
			if (idioma == 1)
			{
				BtnRend.enabled = true;
			} else 
			{
				BtnRend.enabled = false;
			}
		}		


	}

}
