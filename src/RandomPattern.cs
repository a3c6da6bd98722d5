/*
 * Sets up a spawned pattern once at Start. GiroEspejo flips it half the time, GiroSuave gives it a
 * random roll, Backs are moved to z 0.5 with a transparency picked from the FacebookManager mode
 * flags, and Idioma chooses whether the Jump and Land renderers or their _ES twins are shown.
 * Everything reads shared state, so the result depends on the flags when the pattern spawns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RandomPattern : MonoBehaviour {

    public bool GiroEspejo;
    public bool GiroSuave;
    private int GEspejo;
	private int GSuave;

	public GameObject[] Jump;
	public GameObject[] Jump_ES;
	public GameObject[] Land;
	public GameObject[] Land_ES;
	public GameObject[] Backs;

	void Start () {

       if(GiroEspejo)
         {
            GEspejo = Random.Range(0,100);
            // Range(0,100) gives 0–99, so below 50 is an even split.
            if(GEspejo<50)
            {
				Vector3 rot;
				rot = gameObject.transform.rotation.eulerAngles;
				// Moving right or left flips about x; otherwise about y. The other axis is reset
				// to 0 and z is kept.
				if(FacebookManager.Instance.goingRight || FacebookManager.Instance.goingLeft) 
                {
                  rot.y = 0;
                  rot.x = 180;
                }
                if(!FacebookManager.Instance.goingRight && !FacebookManager.Instance.goingLeft) 
                {
                  rot.y = 180;
                  rot.x = 0;
                }
				transform.gameObject.transform.rotation = Quaternion.Euler(rot);
            }
         }

        if(GiroSuave)
         {
            // The integer Range excludes its maximum, so the roll is 0–359 degrees and replaces
            // only z, keeping any flip.
            GSuave = Random.Range(0,360);
			Vector3 rot;
			rot = gameObject.transform.rotation.eulerAngles;
			rot.z = GSuave;
			transform.gameObject.transform.rotation = Quaternion.Euler(rot);
         }

		for (int i = 0; i < Backs.Length; i++) 
		{
			Backs[i].transform.gameObject.transform.position = new Vector3(Backs[i].transform.gameObject.transform.position.x, Backs[i].transform.gameObject.transform.position.y, 0.5f);
			// Later checks overwrite the default alpha of 0.4. Example: ActiveTurn with no mode
			// set gives 0.2, hard mode gives 0, and easy or normal keeps 0.4.
			Backs[i].transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.4f); 
			if (FacebookManager.Instance.ActiveTurn == true && FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false) 
			{
				Backs[i].transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.2f); 
			}
			if (FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false) {
				if (FacebookManager.Instance.SpaceMode == true || FacebookManager.Instance.NinjaMode == true || FacebookManager.Instance.ActiveSpeed == true || FacebookManager.Instance.HardMode == true) {
					Backs [i].transform.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f); 
				}
			}
		}

		// An Idioma other than 1 or 2 leaves the renderers as they were.
		if (FacebookManager.Instance.Idioma == 1) 
		{
			for (int i = 0; i < Jump.Length; i++) 
			{
				Jump[i].transform.gameObject.GetComponent<Renderer>().enabled = true; 
			}
			for (int i = 0; i < Jump_ES.Length; i++) 
			{
				Jump_ES[i].transform.gameObject.GetComponent<Renderer>().enabled = false; 
			}
			for (int i = 0; i < Land.Length; i++) 
			{
				Land[i].transform.gameObject.GetComponent<Renderer>().enabled = true; 
			}
			for (int i = 0; i < Land_ES.Length; i++) 
			{
				Land_ES[i].transform.gameObject.GetComponent<Renderer>().enabled = false; 
			}
		}

		if (FacebookManager.Instance.Idioma == 2) 
		{
			for (int i = 0; i < Jump.Length; i++) 
			{
				Jump[i].transform.gameObject.GetComponent<Renderer>().enabled = false; 
			}
			for (int i = 0; i < Jump_ES.Length; i++) 
			{
				Jump_ES[i].transform.gameObject.GetComponent<Renderer>().enabled = true; 
			}
			for (int i = 0; i < Land.Length; i++) 
			{
				Land[i].transform.gameObject.GetComponent<Renderer>().enabled = false; 
			}
			for (int i = 0; i < Land_ES.Length; i++) 
			{
				Land_ES[i].transform.gameObject.GetComponent<Renderer>().enabled = true; 
			}
		}
	}
}
