/*
 * Moves this object sideways to follow the first touch during endless play, polling every 0.025
 * seconds instead of every frame. The touch point is projected onto a plane that faces the camera
 * and passes through the object. Its x is halved and kept within −2 to 2. When there is no touch,
 * the game is over or play has not started, the object goes back to x 0 and y 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class CameraFingerFollow : MonoBehaviour {

	public float currentPosX;

	void Start () {
		// Outside endless mode the component removes itself.
		if (!FacebookManager.Instance.EsEndLess) { Destroy(this); }
		StartCoroutine(SlowUpd());
	}

	IEnumerator SlowUpd () {
		while (true) {
			if (Input.touchCount > 0 && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio) {
				Plane objplane = new Plane(Camera.main.transform.forward * -1, this.transform.position);
				Ray mRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				float rayDistance;

				// While GoingUp is false, a touch changes nothing, not even the reset below.
				if (ControladorJuego.Instance.GoingUp) {
					if (objplane.Raycast (mRay, out rayDistance)) {
						Vector3 Pos = mRay.GetPoint (rayDistance);
						// Halving scales down how far the finger reaches: a hit at x = 6 gives 3,
						// which is then clamped to 2.
						Pos = new Vector3(Pos.x / 2, Pos.y, Pos.z);
						// If the object is already out of range, it snaps to the edge and does not
						// follow on this tick.
						if (transform.position.x < -2.0f) {
							transform.position = new Vector3(-2.0f, transform.position.y, transform.position.z);
						}
						else if (transform.position.x > 2.0f) {
							transform.position = new Vector3(2.0f, transform.position.y, transform.position.z);
						}
						else {
							if (currentPosX < Pos.x || currentPosX > Pos.x) {
								transform.position = new Vector3(Pos.x, transform.position.y, transform.position.z);
								currentPosX = Pos.x;
							}
						}
						// Clamps again after following, because the halved x can still exceed ±2.
						if (transform.position.x <= -2.0f) { transform.position = new Vector3(-2.0f, transform.position.y, transform.position.z); }
						if (transform.position.x >= 2.0f) { transform.position = new Vector3(2.0f, transform.position.y, transform.position.z); }
					}
				}
			}
			else {
				transform.position = new Vector3(0, 0, transform.position.z);
			}
			yield return new WaitForSeconds (0.025f);
		}
	}
}
