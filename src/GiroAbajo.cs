using UnityEngine;

/// <summary>
/// Forwards only "TurnDown" zones to the "GameOver" object.
/// </summary>
public class GiroAbajo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
void OnTriggerEnter(Collider other)
	{
		if(other.tag == "TurnDown"){
			GameObject.FindGameObjectWithTag("GameOver").SendMessage("DownTurn");
		}
	}
}
