/*
 * Runs a timed bonus puzzle once this trigger meets an object tagged GameOver. It disables its own
 * collider, sends StopVel, and counts down 5 s showing Five to One, with a clock sound each
 * second. If FacebookManager.Instance.puzzle reaches 4 during the countdown, the pad colliders
 * turn off, Star and Treasure appear, and more treasure pieces appear in the later seconds. At
 * zero it sends SeguirVel, resets the counter to 0, and plays a times-up sound, or one more clock
 * sound after a win.
 */
using UnityEngine;

public class StopVel3sec : MonoBehaviour {
	float timerDash3sec = 5;
	private bool DashDetenido;
	public GameObject Five,Four,Three,Two,One;
	public GameObject Pad1, Pad2,Pad3,Pad4;
	public GameObject TitleEN, TitleES;

	private bool PremioDado;
	public GameObject Star, Treasure, Treasure1, Treasure2, Treasure3, Treasure4;
	// Use this for initialization
	void Start () {	

		One.SetActive(false);
		Two.SetActive(false);
		Three.SetActive(false);
		Four.SetActive(false);
		Five.SetActive(false);

		Star.SetActive(false);
		Treasure.SetActive(false);
		Treasure1.SetActive(false);
		Treasure2.SetActive(false);
		Treasure3.SetActive(false);
		Treasure4.SetActive(false);

		// Resets so the countdown starts from 5 s.
		timerDash3sec = 5;
		if(FacebookManager.Instance.Idioma == 1)
		{
			TitleEN.SetActive(true);
			TitleES.SetActive(false);
		}

		if(FacebookManager.Instance.Idioma == 2)
		{
			TitleEN.SetActive(false);
			TitleES.SetActive(true);
		}
	}


	int SoundIDClockPuzzle;
	bool SoundClock1;
	bool SoundClock2;
	bool SoundClock3;
	bool SoundClock4;
	bool SoundClock5;
	void SoundClock (){
		

		SoundIDClockPuzzle = AndroidNativeAudio.play(FacebookManager.Instance.FileIDClockPuzzle, 1f, -1f, 1, 0, 1f);
	}


	int SoundIDWinPuzzle;
	int SoundIDTimesUpPuzzle;
	// Update is called once per frame
	void Update () {

		if(DashDetenido == true)
		{
			timerDash3sec -=  Time.deltaTime;
			// Each band covers one second; for example, 3.4 falls in (3,4] and shows Four. Each
			// SoundClock flag fires its sound and treasure piece once, on the first frame of its
			// band, so a piece whose band began before the win never appears.
			if(timerDash3sec > 4)
			{
				if(SoundClock1 == false){
				SoundClock();
				SoundClock1 = true;
				}
				Five.SetActive(true);
			}

			if(timerDash3sec <= 4 && timerDash3sec > 3)
			{
				if(SoundClock2 == false){
				SoundClock();

				if(PremioDado == true)
				{Treasure1.SetActive(true);}
				SoundClock2 = true;
				}
				Four.SetActive(true);
				Five.SetActive(false);
			}

			if(timerDash3sec <= 3 && timerDash3sec > 2)
			{
				if(SoundClock3 == false){
				SoundClock();
				
				if(PremioDado == true)
				{Treasure2.SetActive(true);}
				SoundClock3 = true;
				}
				Three.SetActive(true);
				Four.SetActive(false);			
			}

			if(timerDash3sec <= 2 && timerDash3sec > 1)
			{
				if(SoundClock4 == false){
				SoundClock();

				if(PremioDado == true)
				{Treasure3.SetActive(true);}
				SoundClock4 = true;
				}
				Two.SetActive(true);
				Three.SetActive(false);
			}

			if(timerDash3sec <= 1 && timerDash3sec > 0)
			{
				if(SoundClock5 == false){
				SoundClock();

				if(PremioDado == true)
				{Treasure4.SetActive(true);}
				SoundClock5 = true;
				}
				One.SetActive(true);
				Two.SetActive(false);
			}

			// DashDetenido is cleared below, so this end step runs on a single frame.
			if(timerDash3sec <= 0)
			{
				One.SetActive(false);
				GameObject.FindGameObjectWithTag("GameOver").SendMessage("SeguirVel");
				// Resets the counter that ControlGiroPiecePuzzle moves, ready for the next round.
				FacebookManager.Instance.puzzle = 0;

				if(PremioDado == false)
				{
				SoundIDTimesUpPuzzle = AndroidNativeAudio.play(FacebookManager.Instance.FileIDTimesUpPuzzle, 1f, -1f, 1, 0, 1f);
				}
				if(PremioDado == true)
				{SoundClock();}

				DashDetenido = false;
			}
		}

		// This check runs after the countdown block, so on the frame time runs out DashDetenido is
		// already false and reaching 4 then does not count.
		if(FacebookManager.Instance.puzzle == 4 && PremioDado == false && DashDetenido == true)
		{
			Debug.Log("dar premio!!");
			Pad1.transform.gameObject.GetComponent<Collider>().enabled = false;
			Pad2.transform.gameObject.GetComponent<Collider>().enabled = false;
			Pad3.transform.gameObject.GetComponent<Collider>().enabled = false;
			Pad4.transform.gameObject.GetComponent<Collider>().enabled = false;

			Star.SetActive(true);
			Treasure.SetActive(true);

			SoundIDWinPuzzle = AndroidNativeAudio.play(FacebookManager.Instance.FileIDWinPuzzle, 1f, -1f, 1, 0, 1f);
			PremioDado = true;
		}
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.tag == "GameOver")
		{
			// The collider stays off, and PremioDado and the SoundClock flags are never reset in
			// this class, so the countdown runs once per instance.
			this.transform.gameObject.GetComponent<Collider>().enabled = false;
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("StopVel");
			DashDetenido = true;

		}
	}
}
