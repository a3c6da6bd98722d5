/*
 * On start, sends Endless_01 and then StablishVel to the object tagged GameOver.
 */
using UnityEngine;


public class Endless_01 : MonoBehaviour {

	int TutoShowed;
	
	void Start () {
		GameObject.FindGameObjectWithTag("GameOver").SendMessage("Endless_01");
		GameObject.FindGameObjectWithTag("GameOver").SendMessage("StablishVel");
	}
}
