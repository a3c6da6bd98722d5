using UnityEngine;

/// <summary>
/// Forwards only "TurnLeft" zones to the "GameOver" object.
/// </summary>
public class GiroIzquierda : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
void OnTriggerEnter(Collider other)
	{
		if(other.tag == "TurnLeft"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("LeftTurn");
	}
	}
}
