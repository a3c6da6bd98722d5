/*
 * Shrinks this object's x and y scale by 0.05 every 0.03 s and destroys the object once its x
 * scale reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyTrace : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartCoroutine(DesTrace());
	}
	
    IEnumerator DesTrace()
    {
        while(true)
        {
            transform.gameObject.transform.localScale = new Vector3(transform.gameObject.transform.localScale.x - 0.05f, transform.gameObject.transform.localScale.y - 0.05f, transform.gameObject.transform.localScale.z);


            // Only x is tested; from an x scale of 1 this takes about 20 steps, roughly 0.6 s.
            if (transform.gameObject.transform.localScale.x <= 0)
            {
                Destroy(transform.gameObject);
            }


            yield return new WaitForSeconds(0.03f);
        }
    }
}
