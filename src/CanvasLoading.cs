/*
 * Keeps one persistent loading overlay. Awake records itself as the shared instance, finds the
 * objects tagged CanvasLoading, hides the first one and places itself at z -10.8. Starter and
 * Unload move it to the main camera's x and y, keep that z, and then show or hide the same object.
 */
using UnityEngine;
using System.Collections;

public class CanvasLoading : MonoBehaviour {

	private static CanvasLoading _instance;
	
	GameObject[] Objs;
	
	public static CanvasLoading Instance 
	{
		get {
			// AddComponent runs Awake straight away, and Awake sets _instance, so the getter can
			// return the new instance in the same call.
			if(_instance == null)
			{
				GameObject g = new GameObject("CanvasLoading");
				g.AddComponent<CanvasLoading>();
			}
			return _instance;
		}
	}
	
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		_instance = this;
		
		Objs = GameObject.FindGameObjectsWithTag("CanvasLoading");		
		Objs[0].gameObject.SetActive(false);
		transform.gameObject.transform.position       = new Vector3(0, 0, -10.8f);	
	}
	
	public IEnumerator Starter()
	{
		GameObject maincamera  = GameObject.FindGameObjectWithTag("MainCamera");
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		Objs[0].gameObject.SetActive(true);		
		yield return null;
	}
	
	public IEnumerator Unload()
	{
		GameObject maincamera  = GameObject.FindGameObjectWithTag("MainCamera");
		transform.gameObject.transform.position = new Vector3(maincamera.transform.position.x, maincamera.transform.position.y, transform.gameObject.transform.position.z);	
		Objs[0].gameObject.SetActive(false);	
		yield return null;
	}		
}
