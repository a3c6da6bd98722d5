/*
 * Keeps one persistent black-back sprite. Awake takes the object's SpriteRenderer and hides it.
 * SetBlack and TakeAwayBlack move it under the main camera in x and y and then show or hide it.
 */
using UnityEngine;
using System.Collections;

public class FadeBack : MonoBehaviour {

	private static FadeBack _instance;
	SpriteRenderer Back;

	public static FadeBack Instance 
	{
		get {
			if(_instance == null)
			{
				// A new object is given the SpriteRenderer that Awake takes as Back.
				GameObject g = new GameObject("FadeBack");
				g.AddComponent<SpriteRenderer>();
				g.AddComponent<FadeBack>();
			}
			return _instance;
		}
	}
	
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		_instance = this;
		
		Back                              = transform.gameObject.GetComponent<SpriteRenderer>();	
		// Starts hidden, so nothing shows until SetBlack runs.
		Back.enabled                      = false;

	}

	public IEnumerator SetBlack()
	{
		
		GameObject maincamera               = GameObject.FindGameObjectWithTag("MainCamera");
		// Only x and y follow the camera. The z is never set here, so an object made by the getter
		// stays at z 0.
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		Back.enabled                            = true;
		
		yield return null;
	}
	
	public IEnumerator TakeAwayBlack()
	{
		GameObject maincamera                  = GameObject.FindGameObjectWithTag("MainCamera");
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		// This runs before the single yield, so the sprite hides as soon as the coroutine starts.
		Back.enabled                            = false;

		yield return null;
	}	

}
