/*
 * Plays the object's Animation once TimerToStart seconds have passed. When Automatico is set, the
 * delay is chosen at random.
 */
using UnityEngine;

public class LateStartAnim : MonoBehaviour {
	public	float TimerToStart;
	public	bool  Automatico;

	public LateStartAnim()
	{
	}

	void Start ()
	{
		if (Automatico)
		{
			// Random.Range with ints excludes the top, so this gives 0 or 1 plus 0.0 to 0.9. For
			// example, 1 + 7 × 0.1 gives 1.7 s.
			TimerToStart = Random.Range(0, 2) + (Random.Range(0, 10) * 0.1f);
		}
		
	}
	void Update ()
	{
		if (TimerToStart > 0)
		{
			TimerToStart -= Time.deltaTime;
		}
		// When the timer reaches zero, Play is called again on every frame.
		if (TimerToStart <= 0)
		{
			transform.gameObject.transform.GetComponent<Animation>().Play();
		}
	}

}
