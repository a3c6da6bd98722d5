/*
 * Shows one language's sprites and hides the other's, based on the shared Idioma value at Start. A
 * value of 1 turns English on and Spanish off, 2 does the reverse, and any other value leaves both
 * unchanged.
 */
using UnityEngine;

public class LittleTranslator : MonoBehaviour {

    public GameObject[] English;

    public GameObject[] Spanish;

	// Use this for initialization
	void Start () {
		if(FacebookManager.Instance.Idioma == 1)
        {
            // Both loops run over English.Length and index Spanish with the same i, so Spanish
            // needs at least as many entries, paired by index.
            for (int i = 0; i < English.Length; i++)
            {
                English[i].gameObject.GetComponent<Renderer>().enabled = true;
                Spanish[i].gameObject.GetComponent<Renderer>().enabled = false;
            }
        }
        if (FacebookManager.Instance.Idioma == 2)
        {
            for (int i = 0; i < English.Length; i++)
            {
                Spanish[i].gameObject.GetComponent<Renderer>().enabled = true;
                English[i].gameObject.GetComponent<Renderer>().enabled = false;
            }
        }
    }
}
