/*
 * Flickers lightning objects, then stops them with a brief flash. The coroutine started in Start
 * turns each object on or off at even odds every 0.05 seconds until QuitarRayos sets the stop
 * flag, hides them all and shows BackLight for 0.1 seconds. Instance returns whichever object last
 * ran Awake.
 */
using UnityEngine;
using System.Collections;

public class EnergyAnim : MonoBehaviour {

	private static EnergyAnim _instance;
	private bool QuitarLightenings;
	public GameObject[] Lightenings;
	public GameObject BackLight;

	public static EnergyAnim Instance
	{
		get
		{
			if(_instance == null)
			{
				Debug.Log("no hay controlador");
			}
			return _instance;
		}
	}
	
	void Awake ()
	{
		
		_instance = this;
	}

	void Start ()
	{
		BackLight.transform.gameObject.SetActive (false);
		StartCoroutine (PonerRayos ());
	}

	IEnumerator PonerRayos()
	{
		while(QuitarLightenings == false)
		{
			for(int i=0; i < Lightenings.Length; i++)
			{
				int temp = Random.Range(0,2);
				if (temp ==0)
				{
					Lightenings[i].SetActive(true);
				}
				if(temp==1)
				{
					Lightenings[i].SetActive(false);
				}
				
			}
			yield return new WaitForSeconds(0.05f);
		}
	}
	
	
	public IEnumerator QuitarRayos()
	{
		BackLight.SetActive (true);
		QuitarLightenings = true;
		for(int i=0; i < Lightenings.Length; i++)
		{
			Lightenings[i].SetActive(false);
		}
		yield return new WaitForSeconds(0.1f);
		BackLight.SetActive (false);
	}
}
