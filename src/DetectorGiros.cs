/*
 * Relays turn markers to the object tagged GameOver: when this trigger enters a collider tagged
 * TurnLeft, TurnDown, TurnUp or TurnRight, it sends LeftTurn, DownTurn, UpTurn or RightTurn to
 * match.
 */
using UnityEngine;

public class DetectorGiros : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "TurnLeft"){
			// The lookup runs on every hit; if nothing is tagged GameOver it returns null and the
			// SendMessage call throws.
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("LeftTurn");
		}
		if(other.tag == "TurnDown"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("DownTurn");
		}
		if(other.tag == "TurnUp"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("UpTurn");
		}
		if(other.tag == "TurnRight"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("RightTurn");
		}
	}


}
