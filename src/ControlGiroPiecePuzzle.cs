/*
 * Rotates one puzzle piece a quarter turn when it is tapped, or when girarlo is set in the
 * Inspector, by playing the animation picked by the grado flag that is set. The grado flags are
 * never changed here, so the piece's current angle must be tracked elsewhere. Turning out of 0
 * lowers the shared FacebookManager.Instance.puzzle counter, and turning from 270 round to 360
 * raises it; StopVel3sec reads that counter.
 */
using UnityEngine;

public class ControlGiroPiecePuzzle : MonoBehaviour {

	Ray ray;
	RaycastHit hit;
	public bool MostrarAngulo;
	public bool girarlo;

	public bool grado0;
	public bool grado90;
	public bool grado180;
	public bool grado270;

	int SoundIDSlidePuzzle;

	// Use this for initialization
	void Start () {
		Debug.Log(this.transform.gameObject.transform.rotation.z);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount >0)
		{
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if(Physics.Raycast(ray, out hit, Mathf.Infinity))
			{
				// Only a touch whose ray hits this object first counts, and the turn fires on the
				// frame the finger lifts, so one tap gives one turn.
				if(hit.transform.gameObject.transform == this.transform.gameObject.transform)
				{
					if(Input.GetTouch(0).phase == TouchPhase.Ended)
					{
					Giro();
					}	
				}
			}
		}

		if (MostrarAngulo == true)
		{
			Debug.Log(this.transform.gameObject.transform.rotation.z);
			MostrarAngulo = false;
		}

		// Inspector test switch; it is cleared right after, so each tick gives one turn.
		if(girarlo == true)
		{			
			Giro();
			girarlo = false;
		}
	}

	void Giro(){
		
		Debug.Log("activando giro");
		SoundIDSlidePuzzle = AndroidNativeAudio.play(FacebookManager.Instance.FileIDSlidePuzzle, 1f, -1f, 1, 0, 1f);
		// The checks run in the order 0, 90, 180, 270 and each one returns, so if several flags
		// are set only the first animation plays.
		if(grado0 == true){
			this.transform.gameObject.GetComponent<Animation>().Play("0a90");
			Debug.Log("giro 0");
			FacebookManager.Instance.puzzle = FacebookManager.Instance.puzzle -1;
			return;
		}

		if(grado90 == true){
			this.transform.gameObject.GetComponent<Animation>().Play("90a180");
			Debug.Log("giro 90");
			return;
		}

		if(grado180 == true){
			this.transform.gameObject.GetComponent<Animation>().Play("180a270");
			Debug.Log("giro 180");
			return;
		}

		if(grado270 == true){
			this.transform.gameObject.GetComponent<Animation>().Play("270a360");
			Debug.Log("giro 270");
			FacebookManager.Instance.puzzle = FacebookManager.Instance.puzzle +1;
			return;
		}
	}
}
