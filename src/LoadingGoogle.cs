/*
 * Shows CoverGoogle and LoadingObject while FacebookManager.Instance.ConectandoAGoogle is true and
 * hides them when it turns false. Start hides both, and Update calls SetActive only when the
 * cover's active state no longer matches the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingGoogle : MonoBehaviour {

	public Image CoverGoogle;
	public GameObject LoadingObject;
	// Use this for initialization
	void Start () {
		CoverGoogle.gameObject.SetActive(false);		
		LoadingObject.gameObject.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update () {
		if(FacebookManager.Instance.ConectandoAGoogle == true && CoverGoogle.gameObject.activeSelf == false)
		{
			CoverGoogle.gameObject.SetActive(true);
			LoadingObject.gameObject.SetActive(true);
		}
		if(FacebookManager.Instance.ConectandoAGoogle == false && CoverGoogle.gameObject.activeSelf == true)
		{
			CoverGoogle.gameObject.SetActive(false);
			LoadingObject.gameObject.SetActive(false);
		}
	}
}
