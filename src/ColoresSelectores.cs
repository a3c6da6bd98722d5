/*
 * When a trigger collider tagged with a tip colour enters, this shows the matching one of five
 * selector renderers and hides the other four. It also asks the GameOver-tagged object to play a
 * wheel click if sound is enabled. The sound setting is read from PlayerPrefs once in Start, so
 * later changes to it are not seen by this instance.
 */
using UnityEngine;

public class ColoresSelectores : MonoBehaviour {

	public GameObject RedSelector;
	public GameObject BlueSelector;
	public GameObject YellowSelector;
	public GameObject VioletSelector;
	public GameObject GreenSelector;

	public GameObject SonidoClickRuleta;
	/// <summary>
	/// Cached "Sonido" preference; only the value 1 enables the click.
	/// </summary>
	private int Sonido;


	void Start()
	{
		// GetInt returns 0 for a missing key, which leaves the click silent.
		Sonido = PlayerPrefs.GetInt("Sonido");
	}

	void SonidoClick () {

		if (Sonido == 1)
		{
			// Sent to the first active object tagged GameOver, which must exist and handle
			// SonarClickRuleta.
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("SonarClickRuleta");
		}
	} 

	/// <summary>
	/// Each tag is tested separately and a collider with any other tag changes nothing. After any
	/// matching contact, exactly one selector renderer is enabled. Each branch plays the click
	/// before switching renderers.
	/// </summary>
	void OnTriggerEnter (Collider other) {

		if (other.tag == "RedTip")
		{
			SonidoClick();

			RedSelector.transform.gameObject.GetComponent<Renderer>().enabled = true;
			BlueSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			YellowSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			VioletSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			GreenSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
		}

		if (other.tag == "BlueTip")
		{
			SonidoClick();

			RedSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			BlueSelector.transform.gameObject.GetComponent<Renderer>().enabled = true;
			YellowSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			VioletSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			GreenSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
		}

		if (other.tag == "YellowTip")
		{
			SonidoClick();

			RedSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			BlueSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			YellowSelector.transform.gameObject.GetComponent<Renderer>().enabled = true;
			VioletSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			GreenSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
		}

		if (other.tag == "VioletTip")
		{
			SonidoClick();

			RedSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			BlueSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			YellowSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			VioletSelector.transform.gameObject.GetComponent<Renderer>().enabled = true;
			GreenSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
		}

		if (other.tag == "GreenTip")
		{
			SonidoClick();

			RedSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			BlueSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			YellowSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			VioletSelector.transform.gameObject.GetComponent<Renderer>().enabled = false;
			GreenSelector.transform.gameObject.GetComponent<Renderer>().enabled = true;
		}
	}
}
