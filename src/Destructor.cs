/*
 * Destroys this object after 8 seconds of running endless time, or 20 seconds when Slow. The count
 * pauses on game over and restarts whenever the endless timer is stopped. DestroyNow destroys the
 * object at once.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {

	public bool Slow;
	bool Destruir;
	float timer;
	float timerIni;
	bool WaitToRevive;

	void Start () {
		FacebookManager.Instance.DestroyNow = false;
		if (Slow) { timerIni = 20; }
		if (!Slow) { timerIni = 8; }
		timer = timerIni;
		Destruir = true;
	}
	
	void Update () {

		if (FacebookManager.Instance.TimerEndeless > 0) {
			if (FacebookManager.Instance.StopTimerEndeless) {
				timer = timerIni;
			}

			if (Destruir && FacebookManager.Instance.Inicio && !FacebookManager.Instance.StopTimerEndeless) {
				timer = timer - Time.deltaTime;
				if (timer < 0 && !FacebookManager.Instance.GameOver) {
					Destroy(transform.gameObject);
				}
				// If the timer expires during game over, the object waits for the revive and then
				// counts a fresh full period.
				if (timer < 0 && FacebookManager.Instance.GameOver) {
					WaitToRevive = true;
					Destruir = false;
					timer = timerIni;
				}
			}
			if (WaitToRevive && !FacebookManager.Instance.GameOver) {
				Destruir = true;
				WaitToRevive = false;
			}
		}

		if (FacebookManager.Instance.DestroyNow) {
			Destroy(transform.gameObject);
		}
	}
}
