/*
 * On Start, Random.Range(0,2) returns 0 or 1, so in half the cases the object's Animation and
 * BoxCollider components are destroyed.
 */
using UnityEngine;

public class RandomActiveAnim : MonoBehaviour {

	public int RandomNum;
	
	// Use this for initialization
	void Start () {
		RandomNum = Random.Range(0,2);

		if (RandomNum == 0)
		{
			EliminarAnimacion();
		}
	}
	
	void EliminarAnimacion () {
	
		Destroy( transform.gameObject.GetComponent<Animation>() );
		Destroy( transform.gameObject.GetComponent<BoxCollider>() );
	} 

}
