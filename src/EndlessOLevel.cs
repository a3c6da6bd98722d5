/*
 * Sets paired UI objects once at start, depending on whether the run is endless. Endless and Level
 * are switched opposite to each other by index, as are ScoreEndless and OtherEndless, so each
 * second array must be at least as long as the first.
 */
using UnityEngine;

public class EndlessOLevel : MonoBehaviour {

	public GameObject[] Endless;
	public GameObject[] ScoreEndless;
	public GameObject[] OtherEndless;
	public GameObject[] Level;

	void Start () 
	{
		if (FacebookManager.Instance.EsEndLess == true) 
		{
			for (int i = 0; i < Endless.Length; i++) 
			{
				Endless [i].SetActive (true);
				Level [i].SetActive (false);
			}
			// Score objects show only in plain endless, with none of the five mode flags set.
			if(FacebookManager.Instance.SpaceMode == false && FacebookManager.Instance.EasyMode == false && FacebookManager.Instance.NormalMode == false && FacebookManager.Instance.HardMode == false && FacebookManager.Instance.NinjaMode == false)
			{
				for (int i = 0; i < ScoreEndless.Length; i++) 
				{
					ScoreEndless[i].SetActive(true);
					OtherEndless[i].SetActive(false);
				}
			}
			else
			{
				for (int i = 0; i < ScoreEndless.Length; i++) 
				{
					ScoreEndless[i].SetActive(false);
					OtherEndless[i].SetActive(true);
				}
			}
		}
		else 
		{
			for (int i = 0; i < Endless.Length; i++) 
			{
				Endless [i].SetActive (false);
				Level [i].SetActive (true);

			}
			for (int i = 0; i < ScoreEndless.Length; i++) 
			{
				ScoreEndless[i].SetActive(false);
				OtherEndless[i].SetActive(true);
			}
			// Outside endless, the last OtherEndless entry is switched back off after the loop
			// turned it on.
			OtherEndless [OtherEndless.Length - 1].SetActive (false);
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
