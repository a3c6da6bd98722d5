/*
 * Sets the speed of this object's animation clip from the game mode. When no mode is set, it
 * speeds the clip up as time passes.
 */
using UnityEngine;

public class AnimSpeedControl : MonoBehaviour {

	Animation anim;
	string s;
	int TimeAum = 5;
	float VelAum = 0.15f;
	bool Aventura = false;

	void Start () {
		// The clip's name is the key for the AnimationState whose speed is changed below.
		s = gameObject.transform.GetComponent<Animation>().clip.name;
		anim = gameObject.transform.GetComponent<Animation>();

		// Aventura is the case where none of the four mode flags is set.
		if (!FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode) { Aventura = true; }

		if (Aventura) { anim[s].speed = 0.6f; }
		if (FacebookManager.Instance.EasyMode) { anim[s].speed = 0.5f; }
		if (FacebookManager.Instance.NormalMode) { anim[s].speed = 0.6f; }
		if (FacebookManager.Instance.HardMode) { anim[s].speed = 0.8f; }
		if (FacebookManager.Instance.NinjaMode) { anim[s].speed = 1.1f; }
		// When any mode is set, the component removes itself, so the Update ramp only runs in
		// Aventura.
		if (FacebookManager.Instance.EasyMode || FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode || FacebookManager.Instance.NinjaMode) { Destroy(gameObject.transform.GetComponent<AnimSpeedControl>()); }
	}

	void Update () {
		if (Aventura) {
			// Each time TimerEndeless passes TimeAum, the speed rises by 0.15 and TimeAum doubles
			// (5, 10, 20, 40…). The ramp starts at 0.6 and stops once the speed is no longer below
			// 1.2.
			if (FacebookManager.Instance.TimerEndeless > TimeAum) {
				if (anim[s].speed < 1.2f) {
					anim[s].speed = anim[s].speed + VelAum;
					TimeAum = TimeAum + TimeAum;
				}
			}
		}
	}
}
