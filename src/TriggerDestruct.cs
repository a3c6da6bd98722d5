using UnityEngine;

/// <summary>
/// Destroys any object entering this trigger, whatever its tag.
/// </summary>
public class TriggerDestruct : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		Destroy (other.gameObject);
	}
}
