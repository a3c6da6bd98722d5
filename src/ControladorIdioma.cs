/*
 * At scene start, reads Idioma from the FacebookManager singleton and shows one of two paired sets
 * of objects by switching their Renderer components: the plain set for 1, the _ES set for 2. Only
 * the renderers are switched, so the objects stay active and their scripts keep running whichever
 * set is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorIdioma : MonoBehaviour
{

	public GameObject Inicio;
	public GameObject Inicio_ES;

	public GameObject FinishTitle;
	public GameObject FinishTitle_ES;

	/// <summary>
	/// Jump and Jump_ES are switched in separate loops, so the arrays need not have the same
	/// length, but every element must carry a Renderer.
	/// </summary>
	public GameObject[] Jump;
	public GameObject[] Jump_ES;

	public GameObject[] Land;
	public GameObject[] Land_ES;


	// Use this for initialization
	void Start ()
	{
			// A value of 1 enables the plain objects and disables the _ES ones. Any value other
			// than 1 or 2 changes nothing, leaving the renderer states the scene was saved with.
			if (FacebookManager.Instance.Idioma == 1) {
				Inicio.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				Inicio_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				FinishTitle.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FinishTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				for (int i = 0; i < Jump.Length; i++) {
					Jump [i].transform.gameObject.GetComponent<Renderer> ().enabled = true;
				}
				for (int i = 0; i < Jump_ES.Length; i++) {
					Jump_ES [i].transform.gameObject.GetComponent<Renderer> ().enabled = false;
				}
				for (int i = 0; i < Land.Length; i++) {
					Land [i].transform.gameObject.GetComponent<Renderer> ().enabled = true;
				}
				for (int i = 0; i < Land_ES.Length; i++) {
					Land_ES [i].transform.gameObject.GetComponent<Renderer> ().enabled = false;
				}
			}
			if (FacebookManager.Instance.Idioma == 2) {
				Inicio.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				Inicio_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				FinishTitle.transform.gameObject.GetComponent<Renderer> ().enabled = false;
				FinishTitle_ES.transform.gameObject.GetComponent<Renderer> ().enabled = true;
				for (int i = 0; i < Jump.Length; i++) {
					Jump [i].transform.gameObject.GetComponent<Renderer> ().enabled = false;
				}
				for (int i = 0; i < Jump_ES.Length; i++) {
					Jump_ES [i].transform.gameObject.GetComponent<Renderer> ().enabled = true;
				}
				for (int i = 0; i < Land.Length; i++) {
					Land [i].transform.gameObject.GetComponent<Renderer> ().enabled = false;
				}
				for (int i = 0; i < Land_ES.Length; i++) {
					Land_ES [i].transform.gameObject.GetComponent<Renderer> ().enabled = true;
				}
			}
	}

}
