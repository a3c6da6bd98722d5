/*
 * Waits for a moving touch whose ray hits this object, then counts down TimerToStart and plays the
 * object's default animation once.
 */
using UnityEngine;

public class TouchStartAnim : MonoBehaviour {


    private Ray ray;
    private RaycastHit hit;

    public float TimerToStart;
    bool StartCount;
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount > 0)
        {
            ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                if (hit.transform.gameObject == transform.gameObject)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        // Disabling the collider keeps later touches from hitting this object
                        // again.
                        hit.collider.enabled = false;
                        StartCount = true;
                    } 

                }

            }
        }

        // A TimerToStart of 0 plays on the next frame; a negative value never plays.
        if(StartCount == true && TimerToStart >= 0)
        {
            TimerToStart -= Time.deltaTime;
            if(TimerToStart <= 0)
            {
                transform.gameObject.GetComponent<Animation>().Play();
                StartCount = false;
            }
        }
	}
}
