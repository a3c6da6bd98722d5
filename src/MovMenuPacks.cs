using UnityEngine;

/// <summary>
/// Drags the pack row sideways with the first touch. The row moves only while the touch ray hits a
/// collider.
/// </summary>
public class MovMenuPacks : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;

	public float MoveSensitivityX = 10f;

	public float positionX = 0f;

	public GameObject MenuPacks;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount > 0) {
			ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position); //LANZAMOS RAYO DE LA POSICIÓN DEL DEDO

			if(Physics.Raycast (ray, out hit)){ //SI EL RAYO INTERSECA CON ALGO
				// Subtracting a negated delta adds the delta. For example, a delta of 5,
				// sensitivity 10 and deltaTime 0.02 move the row by +1.
				positionX -= Input.GetTouch(0).deltaPosition.x * MoveSensitivityX * Time.deltaTime*-1;
				// The row is kept between x = -12 and 0.
				positionX = Mathf.Clamp(positionX, -12f, 0f);
				// Y and z are always forced to 0.
				transform.position = new Vector3 (positionX, 0, 0);
			}
			
		}

	}
}
