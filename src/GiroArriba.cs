using UnityEngine;

/// <summary>
/// Forwards only "TurnUp" zones to the "GameOver" object.
/// </summary>
public class GiroArriba : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "TurnUp"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("UpTurn");
	}
	}
}
