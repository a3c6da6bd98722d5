using UnityEngine;

public class DestroyInicio : MonoBehaviour {

	Ray ray1;
	RaycastHit hit1;
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Only the last touch's ray is kept, and it is never used.
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				ray1 = Camera.main.ScreenPointToRay (touch.position);
			}
		}
	}
}
