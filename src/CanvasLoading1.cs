/*
 * Does the same as the other loading overlays, but for the CanvasLoading1 tag. A single persistent
 * instance hides the first tagged object in Awake. Starter or Unload re-centres the overlay on the
 * main camera's x and y before showing or hiding that object.
 */
using UnityEngine;
using System.Collections;

public class CanvasLoading1 : MonoBehaviour {

	private static CanvasLoading1 _instance;
	
	GameObject[] Objs;
	
	public static CanvasLoading1 Instance 
	{
		get {
			if(_instance == null)
			{
				GameObject g = new GameObject("CanvasLoading1");
				g.AddComponent<CanvasLoading1>();
			}
			return _instance;
		}
	}
	
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		_instance = this;
		
		// Only active objects are found, so the tagged overlay must be active when Awake runs. The
		// array is kept, and later calls reuse element 0 even while it is hidden.
		Objs = GameObject.FindGameObjectsWithTag("CanvasLoading1");
		Objs[0].SetActive(false);
		transform.gameObject.transform.position       = new Vector3(0, 0, -10.8f);	
	}
	
	public IEnumerator Starter()
	{
		GameObject maincamera  = GameObject.FindGameObjectWithTag("MainCamera");
		// Only x and y follow the camera; the z of -10.8 set in Awake is kept.
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		Objs[0].gameObject.SetActive(true);		
		yield return null;
	}
	
	public IEnumerator Unload()
	{
		GameObject maincamera  = GameObject.FindGameObjectWithTag("MainCamera");
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		Objs[0].SetActive(false);	
		yield return null;
	}		
}
