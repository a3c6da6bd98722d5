/*
 * Moves ResplandorDedo to follow the first touch while it is dragged over a collider tagged fondo.
 * On each frame the ray hits anything, the touch becomes a world point 5 units in front of the
 * camera. SeguirDedo turns on at Began or Moved over fondo and off at Ended or Canceled over
 * fondo.
 */
using UnityEngine;

public class FollowFinger : MonoBehaviour {

	Ray ray;
	RaycastHit hit;

	public GameObject ResplandorDedo;

	Vector3 PosicionDedo;
	Vector3 PosicionDedoTemp;

	bool SeguirDedo;
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount >0)
		{
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if(Physics.Raycast(ray, out hit, Mathf.Infinity))
			{
				// The z of 5 is the depth that ScreenToWorldPoint uses, so a touch at (100,200)
				// maps onto the plane 5 units ahead of the camera.
				PosicionDedoTemp = new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,5);
				PosicionDedo =  Camera.main.ScreenToWorldPoint(PosicionDedoTemp);
				if(hit.collider.tag == "fondo")
				{	
					if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Began)
					{								
						SeguirDedo = true;						
					}
				}
				if(hit.collider.tag == "fondo")
				{
					if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
					{				
						Debug.Log("soltar dedo");
						SeguirDedo = false;
					}
				}
			}
		}

		// If the finger lifts anywhere other than over fondo, SeguirDedo stays true and the glow
		// stays at the last point that was hit.
		if(SeguirDedo == true)
		{
			ResplandorDedo.transform.gameObject.transform.position = new Vector3(PosicionDedo.x,PosicionDedo.y,PosicionDedo.z);
		}
	}


}
