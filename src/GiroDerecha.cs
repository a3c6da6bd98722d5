using UnityEngine;

/// <summary>
/// Forwards only "TurnRight" zones to the "GameOver" object.
/// </summary>
public class GiroDerecha : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "TurnRight"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("RightTurn");
	}
	}
}
