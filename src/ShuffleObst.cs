/*
 * Removes each Obst entry at Start, independently, with a 50% chance.
 */
using UnityEngine;

public class ShuffleObst : MonoBehaviour {

	public GameObject[] Obst;

	void Start () 
	{
		for (int i = 0; i < Obst.Length; i++) 
		{
			int temp = Random.Range (0, 100);

			if(temp < 50)
				Destroy (Obst [i].gameObject);
		}
	}
}
