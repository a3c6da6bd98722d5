/*
 * Keeps one persistent white sprite, with a child camera, that fades in and out over the scene.
 * FadeInLoad turns the camera on and raises the alpha from 0 to 1. FadeOutLoad lowers it back to 0
 * and turns the camera off, so the camera stays on between the two calls. The FadingIn and
 * FadingOut flags are true while each fade runs, so other code can poll them.
 */
using UnityEngine;
using System.Collections;
using System.Linq.Expressions;

public class FadeScreen : MonoBehaviour {
	
		private static FadeScreen _instance;
		
		Camera Cam;

		public bool FadingIn  = false;
		public bool FadingOut = false;
		

		public static FadeScreen Instance 
		{
			get {
				if(_instance == null)
				{
					// A new object is given the renderer and the child camera that Awake takes.
					GameObject g = new GameObject("FadeScreen");
					g.AddComponent<SpriteRenderer>();
					GameObject cam = new GameObject("FadeCamera");
					cam.AddComponent<Camera>();
					cam.transform.parent = g.transform;
					g.AddComponent<FadeScreen>();
				}
				return _instance;
			}
		}
		
		void Awake ()
		{
			DontDestroyOnLoad (gameObject);
			_instance = this;
			
			// Alpha 0 keeps the sprite invisible until a fade begins. It sits at z -11 and is
			// scaled by 1.14.
			transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);	
			transform.gameObject.transform.position       = new Vector3(0, 0, -11f);	
			transform.gameObject.transform.localScale     = new Vector3(1.14f, 1.14f, 1);
			// Takes the child FadeCamera built by the getter.
			Cam	 = GetComponentInChildren<Camera>();
			Cam.enabled = false;
		}
		
		public IEnumerator FadeInLoad()
		{	
			Cam.enabled = true;


			FadingIn = true;
			GameObject maincamera = GameObject.FindGameObjectWithTag("MainCamera");
			transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);
			
			transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			
			// Steps of 0.1 every 0.05 s take about ten steps, or 0.5 s, from 0 to 1. Float
			// rounding can end slightly off 1.
			while (transform.gameObject.GetComponent<SpriteRenderer>().color.a < 1)
			{
				transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, transform.gameObject.GetComponent<SpriteRenderer>().color.a + 0.1f);
				yield return new WaitForSeconds(.05f);
			}
			
			// Sets exactly 1 after the loop, so rounding left over from the steps is removed.
			transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			FadingIn = false;
		}
		
		public IEnumerator FadeOutLoad()
		{

			FadingOut = true;
			GameObject maincamera = GameObject.FindGameObjectWithTag("MainCamera");
			transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);

			// Always starts from fully opaque, whatever the current alpha is.
			transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			
			while (transform.gameObject.GetComponent<SpriteRenderer>().color.a > 0)
			{
				transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, transform.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				yield return new WaitForSeconds(.05f);
			}
			
			transform.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			FadingOut = false;
			// The camera is turned off only here, after the sprite is fully clear.
			Cam.enabled = false;
		}		
	}
