/*
 * Spawns obstacle, tutorial, energy and reward prefabs for an endless run from a spawner object
 * placed at the edge of play in the current travel direction. Start reads mode flags on the shared
 * FacebookManager singleton, chooses which obstacle family is active and spawns the first piece.
 * After that, each trigger marker that enters the spawner's collider calls Generar. Generar picks
 * a family by the first matching Active flag and hands off to a Crear method, which instantiates a
 * random prefab at the spawner's position. Update moves the spawner when ChangeDir is raised, and
 * AlejarGenerador then pushes it farther out after the first spawn in that direction.
 */
using UnityEngine;
using System.Collections;

public class ObsGenerator : MonoBehaviour {
	/// <summary>
	/// Seconds left until the next energy item. Update counts it down, and OnTriggerEnter spawns an
	/// item and resets it to 10 once it reaches zero.
	/// </summary>
	float TimeToEnergy = 10f;
	/// <summary>
	/// Threshold for the shared endless timer in GenerarRecompensa. It doubles after each gem, so
	/// gems come when the timer passes 10, then 20, then 40.
	/// </summary>
	float TimeForGem = 10f;
	static ObsGenerator _instance;
	public static ObsGenerator Instance
	{
		get
		{
			// Logs when no spawner has run Awake yet, then still returns null, so callers get a
			// null reference.
			if (_instance == null)
				Debug.Log("no hay controlador");
			return _instance;
		}
	}

	public GameObject[] Tutoriales;
	/// <summary>
	/// Read from PlayerPrefs in Start. Zero means Generar places the first tutorial prefab instead
	/// of obstacles, once.
	/// </summary>
	public int PonerTutos;
	bool GenerarNormal;
	bool Aventura = false;
	public GameObject TutoJump;
	/// <summary>
	/// Jump tutorial state from PlayerPrefs. Zero shows the tutorial and one allows jump obstacles;
	/// any other value skips the jump branch in Generar.
	/// </summary>
	int TutoShowed1;
	bool MostrandoTutoJump;
	public GameObject TutoGiro;
	int TutoShowed2;
	bool MostrandoTutoGiro;

	public GameObject EnergyItem;
	public GameObject EnergyItemSide;

	public GameObject[] BasicObj;
	public GameObject[] BasicObjSide;
	public GameObject[] BasicObjSideLeft;

	public GameObject[] JumpObj;
	public GameObject[] JumpObjSide;
	public GameObject[] JumpObjSideLeft;

	public GameObject[] InvsblObj;
	public GameObject[] InvsblObjSide;
	public GameObject[] InvsblObjSideLeft;

	public GameObject[] TurnObj;
	public GameObject[] TurnObjSide;
	public GameObject[] TurnObjSideLeft;


	public GameObject[] SpcBasicObj;
	public GameObject[] SpcBasicObjSide;
	public GameObject[] SpcBasicObjSideLeft;

	public GameObject[] SpcJumpObj;
	public GameObject[] SpcJumpObjSide;
	public GameObject[] SpcJumpObjSideLeft;

	public GameObject[] SpcInvsblObj;
	public GameObject[] SpcInvsblObjSide;
	public GameObject[] SpcInvsblObjSideLeft;

	public GameObject[] SpcTurnObj;
	public GameObject[] SpcTurnObjSide;
	public GameObject[] SpcTurnObjSideLeft;



	/// <summary>
	/// Trigger marker whose collider is currently disabled. At most one marker is held off at a
	/// time.
	/// </summary>
	GameObject GmObjProv;

	public GameObject Gem;
	public GameObject[] Rewards;
	public GameObject Monedax1;
	public GameObject TesoroMonedas;


	// Use this for initialization
	void Awake() {
		// The last spawner to run Awake becomes the instance.
		_instance = this;
	}

	/// <summary>
	/// Cleared on each direction change, so only the first spawn after a change starts
	/// AlejarGenerador.
	/// </summary>
	bool FirstGenerated;

	void Start () {
		// The spawner only runs in an enabled endless game. Otherwise the component is destroyed,
		// which removes this script but leaves its GameObject.
		if (FacebookManager.Instance.JuegoEnabled && FacebookManager.Instance.EsEndLess) {
			FacebookManager.Instance.TimerEndeless = 0;

			if (!FacebookManager.Instance.EasyMode && !FacebookManager.Instance.NormalMode && !FacebookManager.Instance.HardMode && !FacebookManager.Instance.NinjaMode) {
				Aventura = true;

				// TimerEndeless was set to 0 two lines above, so this test always passes here, and
				// with no difficulty mode only Basic1 starts active.
				if (FacebookManager.Instance.TimerEndeless < 15) {
					FacebookManager.Instance.ActiveBasic1 = true;
				FacebookManager.Instance.ActiveSpeed = false;
				FacebookManager.Instance.ActiveBasic2 = false;
				FacebookManager.Instance.ActiveJump = false;
				FacebookManager.Instance.ActiveInvsbl = false;
				FacebookManager.Instance.ActiveTurn = false;
				FacebookManager.Instance.ActiveSpace = false;
				}
			
			}

			// Race and space settings run after the adventure block and override it. If both modes
			// are set, space wins because its block runs last.
			if (FacebookManager.Instance.RaceMode) {
				FacebookManager.Instance.ActiveSpeed = true;
				FacebookManager.Instance.ActiveBasic1 = false;
				FacebookManager.Instance.ActiveBasic2 = false;
				FacebookManager.Instance.ActiveJump = false;
				FacebookManager.Instance.ActiveInvsbl = false;
				FacebookManager.Instance.ActiveTurn = false;
				FacebookManager.Instance.ActiveSpace = false;
			
			}




			if (FacebookManager.Instance.SpaceMode) {
				FacebookManager.Instance.ActiveSpace = true;
				FacebookManager.Instance.ActiveSpeed = false;
				FacebookManager.Instance.ActiveBasic1 = false;
				FacebookManager.Instance.ActiveBasic2 = false;
				FacebookManager.Instance.ActiveJump = false;
				FacebookManager.Instance.ActiveInvsbl = false;
				FacebookManager.Instance.ActiveTurn = false;
			}


			FacebookManager.Instance.goingUp = true;
			FacebookManager.Instance.goingDown = false;
			FacebookManager.Instance.goingLeft = false;
			FacebookManager.Instance.goingRight = false;
			// The run starts going up, so the spawner sits 7 units above centre. Its collider is a
			// 6×1 strip shifted half a unit back toward the centre, where the markers come from.
			transform.gameObject.transform.localPosition = new Vector2 (0, 7);
			transform.gameObject.GetComponent<BoxCollider> ().center = new Vector2 (0, -0.5f);
			transform.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (6, 1);

			// These keys are only read here. Flags set later in this class do not write them back.
			PonerTutos = PlayerPrefs.GetInt("Tutorial0101");
			TutoShowed1 = PlayerPrefs.GetInt ("Tutorial0102");
			TutoShowed2 = PlayerPrefs.GetInt ("Tutorial0103");

			// The first piece is always spawned as upward (normal) content.
			Generar (true);
		}

		else {
			Destroy (this);
		}

	}



	// Update is called once per frame
	void Update () {
		// The energy countdown only runs while the game has started, is not over and the endless
		// timer is not paused.
		if (TimeToEnergy > 0 && !FacebookManager.Instance.GameOver && FacebookManager.Instance.Inicio && !FacebookManager.Instance.StopTimerEndeless) {

			TimeToEnergy -= Time.deltaTime;
		}

		// Moves the spawner to the edge for the new direction. Up and down use (0,±7) with a 6×1
		// collider; left and right use (±4,0) with a 1×11 collider, each offset half a unit toward
		// the centre.
		if (FacebookManager.Instance.ChangeDir) {
			if (FacebookManager.Instance.goingUp) {
				transform.gameObject.transform.localPosition = new Vector2 (0, 7);
				transform.gameObject.GetComponent<BoxCollider> ().center = new Vector2 (0, -0.5f);
				transform.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (6, 1);
			}

			if (FacebookManager.Instance.goingDown) {
				transform.gameObject.transform.localPosition = new Vector2 (0, -7);
				transform.gameObject.GetComponent<BoxCollider> ().center = new Vector2 (0, 0.5f);
				transform.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (6, 1);
			}

			if (FacebookManager.Instance.goingLeft) {
				transform.gameObject.transform.localPosition = new Vector2 (-4, 0);
				transform.gameObject.GetComponent<BoxCollider> ().center = new Vector2 (0.5f, 0);
				transform.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (1, 11);
			}

			if (FacebookManager.Instance.goingRight) {
				transform.gameObject.transform.localPosition = new Vector2 (4, 0);
				transform.gameObject.GetComponent<BoxCollider> ().center = new Vector2 (-0.5f, 0);
				transform.gameObject.GetComponent<BoxCollider> ().size = new Vector2 (1, 11);
			}

			// Resetting FirstGenerated lets the next trigger start AlejarGenerador again for the
			// new position. Clearing ChangeDir makes this block run once per change.
			FirstGenerated = false;
			FacebookManager.Instance.ChangeDir = false;
		}
			
		// Generar raises this flag when it places the jump tutorial. One frame later the tutorial
		// flag is set and TutoShowed1 becomes 1, so the next Generar call spawns obstacles instead
		// of another tutorial.
		if (MostrandoTutoJump) {
			FacebookManager.Instance.Tutorial = true;
			TutoShowed1 = 1;
			MostrandoTutoJump = false;
		}

		if (MostrandoTutoGiro) {
			FacebookManager.Instance.Tutorial = true;
			TutoShowed2 = 1;
			MostrandoTutoGiro = false;
		}


	}

	/// <summary>
	/// Steps the spawner outward by 0.5 units every 0.05 s along the current direction. Going up
	/// from y=7 to 21 takes 28 steps, about 1.4 s. Going sideways from x=±4 to ±15 takes 22 steps.
	/// </summary>
	IEnumerator AlejarGenerador() {
		if (FacebookManager.Instance.goingUp) {
			while (transform.gameObject.transform.localPosition.y < 21) {
				transform.gameObject.transform.localPosition = new Vector2 (0, transform.gameObject.transform.localPosition.y + 0.5f);
				yield return new WaitForSeconds (0.05f);
			}
		}

		if (FacebookManager.Instance.goingDown) {
			while (transform.gameObject.transform.localPosition.y > -21) {
				transform.gameObject.transform.localPosition = new Vector2 (0, transform.gameObject.transform.localPosition.y - 0.5f);
				yield return new WaitForSeconds (0.05f);
			}
		}

		if (FacebookManager.Instance.goingLeft) {
			while (transform.gameObject.transform.localPosition.x > -15) {
				transform.gameObject.transform.localPosition = new Vector2 (transform.gameObject.transform.localPosition.x - 0.5f, 0);
				yield return new WaitForSeconds (0.05f);
			}
		}

		if (FacebookManager.Instance.goingRight) {
			while (transform.gameObject.transform.localPosition.x < 15) {
				transform.gameObject.transform.localPosition = new Vector2 (transform.gameObject.transform.localPosition.x + 0.5f, 0);
				yield return new WaitForSeconds (0.05f);
			}
		}
	}

	void OnTriggerEnter(Collider other) {
		// "GenerarUp" markers produce upward (normal) pieces and "GenerarSide" markers produce
		// sideways pieces. Both follow the same steps.
		if (other.tag == "GenerarUp") {

			// Re-enables the previously held marker, then disables this one, so the same marker
			// cannot fire again while it still overlaps the spawner.
			if (GmObjProv != null) {
				GmObjProv.transform.gameObject.GetComponent<Collider> ().enabled = true;
				GmObjProv = null;
			}

			if (GmObjProv == null) {
				GmObjProv = other.gameObject;
				GmObjProv.transform.gameObject.GetComponent<Collider> ().enabled = false;
			}
			
			GenerarNormal = true;
			Generar (GenerarNormal);

			if (TimeToEnergy <= 0) {
				// The energy item is placed at z=5, in front of or behind the obstacle plane, at
				// the spawner's x and y.
				Instantiate (EnergyItem, new Vector3 (transform.position.x, transform.position.y, 5.0f), Quaternion.identity);
				TimeToEnergy = 10;
			}


			if (!FirstGenerated) {
				StartCoroutine (AlejarGenerador ());
				FirstGenerated = true;
			}

		
		}


		if (other.tag == "GenerarSide") {
			
			if (GmObjProv != null) {
				GmObjProv.transform.gameObject.GetComponent<Collider> ().enabled = true;
				GmObjProv = null;
			}

			if (GmObjProv == null) {
				GmObjProv = other.gameObject;
				GmObjProv.transform.gameObject.GetComponent<Collider> ().enabled = false;
			}
			
			// Side spawns need goingLeft or goingRight to be set. When neither is set, the Crear
			// methods instantiate nothing.
			GenerarNormal = false;
			Generar (GenerarNormal);

			if (TimeToEnergy <= 0) {
				Instantiate (EnergyItemSide, new Vector3 (transform.position.x, transform.position.y, 5.0f), Quaternion.identity);
				TimeToEnergy = 10;
			}


			if (!FirstGenerated) {
				StartCoroutine (AlejarGenerador ());
				FirstGenerated = true;
			}
		}
	}


		/// <summary>
		/// Stores the orientation in GenerarNormal before any Crear call, because every Crear
		/// method reads that field rather than a parameter. The branches form a priority chain: the
		/// first true Active flag decides.
		/// </summary>
		public void Generar(bool normal){
		print ("generando");
		if(normal){
			GenerarNormal = true;
		}
		if(!normal){
			GenerarNormal = false;
		}
		// The first tutorial takes the place of obstacles for this single call.
		if (PonerTutos == 0) {
			Instantiate (Tutoriales [0], transform.position, Quaternion.identity);
			PonerTutos = 1;
		}

		else if(FacebookManager.Instance.ActiveBasic1){
			CrearBasic1();
		}

		else if(FacebookManager.Instance.ActiveBasic2){
			CrearBasic ();
		}

		else if(FacebookManager.Instance.ActiveJump && (TutoShowed1 == 0 || TutoShowed1 == 1)){
			if (TutoShowed1 == 0) {
				Instantiate (TutoJump, transform.position, Quaternion.identity);
				FacebookManager.Instance.Tutorial0102 = true;
				MostrandoTutoJump = true;
			}

			else if(TutoShowed1 == 1){
				int Rnd1 = Random.Range(0, 100);

				// 15 draws in 100 give a jump piece and the other 85 give a basic piece.
				if(Rnd1 < 15){
					CrearJump();
				}

				else{
					CrearBasic();
				}	
			}

		}

		else if (FacebookManager.Instance.ActiveInvsbl) {
			int Rnd1 = Random.Range(0, 100);
			
			if(Rnd1 < 15){
				CrearJump();
			}
			
			else{
				CrearBasic();
			}


		}

		else if (FacebookManager.Instance.ActiveTurn && GenerarNormal) {
			if (TutoShowed2 == 0) {
				Instantiate (TutoGiro, transform.position, Quaternion.identity);
				FacebookManager.Instance.Tutorial0103 = true;
				MostrandoTutoGiro = true;
			}

			else if(TutoShowed2 == 1){
				
				int Rnd1 = Random.Range(0, 100);
				
				// Nested draws give 30% turn, 70%×15% = 10.5% jump and 59.5% basic.
				if(Rnd1 < 30){
					CrearTurn();
				}
				
				else{
					int Rnd2 = Random.Range(0, 100);
					
					if(Rnd2 < 15){
						CrearJump();
					}
					
					else{
						CrearBasic();
					}
				}
				


				}

			


		}

		else if (FacebookManager.Instance.ActiveTurn && !GenerarNormal) {


			int Rnd1 = Random.Range(0, 100);
			
			if(Rnd1 < 30){
				CrearTurn();
			}
			
			else{
				int Rnd2 = Random.Range(0, 100);
				
				if(Rnd2 < 15){
					CrearJump();
				}
				
				else{
					CrearBasic();
				}
			}




		}
		else if (FacebookManager.Instance.ActiveSpeed) {
			if (GenerarNormal) {

				int Rnd1 = Random.Range(0, 100);
				
				if(Rnd1 < 30){
					CrearTurn();
				}
				
				else{
					int Rnd2 = Random.Range(0, 100);
					
					if(Rnd2 < 15){
						CrearJump();
					}
					
					else{
						CrearBasic();
					}
				}

			}
			else if (!GenerarNormal) {
				int Rnd1 = Random.Range(0, 100);
				
				if(Rnd1 < 30){
					CrearTurn();
				}
				
				else{
					int Rnd2 = Random.Range(0, 100);
					
					if(Rnd2 < 15){
						CrearJump();
					}
					
					else{
						CrearBasic();
					}
				}
			}

		}

		else if (FacebookManager.Instance.ActiveSpace) {
			if (GenerarNormal) {
				
				int Rnd1 = Random.Range(0, 100);
				
				if(Rnd1 < 30){
					CrearTurnSpc();
				}
				
				else{
					int Rnd2 = Random.Range(0, 100);
					
					if(Rnd2 < 15){
						CrearJumpSpc();
					}
					
					else{
						CrearBasicSpc();
					}
				}
				
			}
			else if (!GenerarNormal) {
				int Rnd1 = Random.Range(0, 100);
				
				if(Rnd1 < 30){
					CrearTurnSpc();
				}
				
				else{
					int Rnd2 = Random.Range(0, 100);
					
					if(Rnd2 < 15){
						CrearJumpSpc();
					}
					
					else{
						CrearBasicSpc();
					}
				}
			}
			
		}


	}


	public void GenerarRecompensa(Vector3 trns, Quaternion rot) {
			// Gems take priority over every other reward. Once the threshold is passed, each call
			// places a gem until the doubled threshold is reached.
			if (FacebookManager.Instance.TimerEndeless > TimeForGem) {
				Instantiate (Gem, trns, rot);
				TimeForGem += TimeForGem;
			} 
			else {
			// For these modes, half of all calls place nothing. The rest give treasure 20% of the
			// time, so overall 10% treasure, 40% single coin and 50% empty.
			if (FacebookManager.Instance.SpaceMode || FacebookManager.Instance.EasyMode || FacebookManager.Instance.NormalMode || FacebookManager.Instance.HardMode || FacebookManager.Instance.NinjaMode) {
				int Rand2 = Random.Range(0, 2);
				if (Rand2 == 0) {
					return;
				} else {
					Rand2 = Random.Range(0, 100);
					if (Rand2 < 20) {	
						Instantiate (TesoroMonedas, trns, rot);
					} else {
						Instantiate (Monedax1, trns, rot);
					}

				}
			}

			else {
				// For the other modes, draws 0 to 2 (3%) pick one of Rewards[0..2] evenly, draws 3
				// to 9 (7%) give Rewards[3], and the remaining 90% give Rewards[4]. Rewards needs
				// at least five entries.
				int Rand = Random.Range (0, 100);
				if (Rand <= 2) {
					int Rand2 = Random.Range (0, 3);
					if (Rand2 == 0) {
						Instantiate (Rewards [0], trns, rot);
					}
					if (Rand2 == 1) {
						Instantiate (Rewards [1], trns, rot);
					}

					if (Rand2 == 2) {
						Instantiate (Rewards [2], trns, rot);
					}

				} else {
					if (Rand > 2 && Rand < 10) {
						Instantiate (Rewards [3], trns, rot);
					} else {
						Instantiate (Rewards [4], trns, rot);
					}

				}
			}
			}
		}

	void CrearBasic1() {
		Instantiate (BasicObj[Random.Range (0, 15)], transform.position, Quaternion.identity);

	
	}

	void CrearBasic(){
		print ("generando basic");

		// With no invisible family active, a random piece comes from the array that matches
		// orientation and direction.
		if (!FacebookManager.Instance.ActiveInvsbl) {

			if(GenerarNormal){
				Instantiate (BasicObj[Random.Range (0, BasicObj.Length)], transform.position, Quaternion.identity);
			}
			if(!GenerarNormal){
				if(FacebookManager.Instance.goingRight){
					Instantiate (BasicObjSide[Random.Range (0, BasicObjSide.Length)], transform.position, Quaternion.identity);
				}
				if(FacebookManager.Instance.goingLeft){
					Instantiate (BasicObjSideLeft[Random.Range (0, BasicObjSideLeft.Length)], transform.position, Quaternion.identity);
				}
			}


		}
		else if (FacebookManager.Instance.ActiveInvsbl) {

			if(GenerarNormal){
				
				// Draws once over the combined count so that every prefab is equally likely. For
				// example, 10 basic and 5 invisible prefabs give basic a 10 in 15 chance. An
				// invisible pick is drawn again within its own array.
				int Rnd1 = Random.Range(0, BasicObj.Length + InvsblObj.Length);
				
				if(Rnd1 < BasicObj.Length){
					Instantiate(BasicObj[Rnd1], transform.position, Quaternion.identity);
				}
				
				else{
					Instantiate(InvsblObj[Random.Range (0, InvsblObj.Length)], transform.position, Quaternion.identity);
				}
			}

			else if(!GenerarNormal){
				// The count comes from the right-side arrays, and the same index is used on
				// BasicObjSideLeft, so the left array needs at least as many entries as
				// BasicObjSide.
				int Rnd1 = Random.Range(0, BasicObjSide.Length + InvsblObjSide.Length);
				
				if(Rnd1 < BasicObjSide.Length){
					if(FacebookManager.Instance.goingRight){
						Instantiate(BasicObjSide[Rnd1], transform.position, Quaternion.identity);
					}
					else if(FacebookManager.Instance.goingLeft){
						Instantiate(BasicObjSideLeft[Rnd1], transform.position, Quaternion.identity);
					}
				}
				
				else{
					if(FacebookManager.Instance.goingRight){
						Instantiate(InvsblObjSide[Random.Range (0, InvsblObjSide.Length)], transform.position, Quaternion.identity);
					}
					else if(FacebookManager.Instance.goingLeft){
						Instantiate(InvsblObjSideLeft[Random.Range (0, InvsblObjSideLeft.Length)], transform.position, Quaternion.identity);
					}
				}
			}
			

		}


	}
	/// <summary>
	/// Jump pieces come from JumpObj for upward spawns, or from the right or left side array for
	/// sideways spawns.
	/// </summary>
	void CrearJump(){

		if(GenerarNormal){
			Instantiate (JumpObj[Random.Range (0, JumpObj.Length)], transform.position, Quaternion.identity);
		}
		if(!GenerarNormal){
			if(FacebookManager.Instance.goingRight){
				Instantiate (JumpObjSide[Random.Range (0, JumpObjSide.Length)], transform.position, Quaternion.identity);
			}
			if(FacebookManager.Instance.goingLeft){
				Instantiate (JumpObjSideLeft[Random.Range (0, JumpObjSideLeft.Length)], transform.position, Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Turn pieces follow the same orientation and direction selection as jump pieces.
	/// </summary>
	void CrearTurn(){
		

		if(GenerarNormal){
			Instantiate (TurnObj[Random.Range (0, TurnObj.Length)], transform.position, Quaternion.identity);
		}
		if(!GenerarNormal){
			if(FacebookManager.Instance.goingRight){
				Instantiate (TurnObjSide[Random.Range (0, TurnObjSide.Length)], transform.position, Quaternion.identity);
			}
			if(FacebookManager.Instance.goingLeft){
				Instantiate (TurnObjSideLeft[Random.Range (0, TurnObjSideLeft.Length)], transform.position, Quaternion.identity);
			}

		}
	}


	void CrearSpeed(){

	}


	/// <summary>
	/// Mirrors CrearBasic with the Spc arrays, including the pooled invisible draw.
	/// </summary>
	void CrearBasicSpc(){
		if (!FacebookManager.Instance.ActiveInvsbl) {
			
			if(GenerarNormal){
				Instantiate (SpcBasicObj[Random.Range (0, SpcBasicObj.Length)], transform.position, Quaternion.identity);
			}
			if(!GenerarNormal){
				if(FacebookManager.Instance.goingRight){
					Instantiate (SpcBasicObjSide[Random.Range (0, SpcBasicObjSide.Length)], transform.position, Quaternion.identity);
				}
				if(FacebookManager.Instance.goingLeft){
					Instantiate (SpcBasicObjSideLeft[Random.Range (0, SpcBasicObjSideLeft.Length)], transform.position, Quaternion.identity);
				}
			}
			
			
		}
		else if (FacebookManager.Instance.ActiveInvsbl) {
			
			if(GenerarNormal){
				
				int Rnd1 = Random.Range(0, SpcBasicObj.Length + SpcInvsblObj.Length);
				
				if(Rnd1 < SpcBasicObj.Length){
					Instantiate(SpcBasicObj[Rnd1], transform.position, Quaternion.identity);
				}
				
				else{
					Instantiate(SpcInvsblObj[Random.Range (0, SpcInvsblObj.Length)], transform.position, Quaternion.identity);
				}
			}
			
			else if(!GenerarNormal){
				// The index is sized by the right-side Spc arrays and reused on
				// SpcBasicObjSideLeft, so that array needs at least as many entries.
				int Rnd1 = Random.Range(0, SpcBasicObjSide.Length + SpcInvsblObjSide.Length);
				
				if(Rnd1 < SpcBasicObjSide.Length){
					if(FacebookManager.Instance.goingRight){
						Instantiate(SpcBasicObjSide[Rnd1], transform.position, Quaternion.identity);
					}
					else if(FacebookManager.Instance.goingLeft){
						Instantiate(SpcBasicObjSideLeft[Rnd1], transform.position, Quaternion.identity);
					}
				}
				
				else{
					if(FacebookManager.Instance.goingRight){
						Instantiate(SpcInvsblObjSide[Random.Range (0, SpcInvsblObjSide.Length)], transform.position, Quaternion.identity);
					}
					else if(FacebookManager.Instance.goingLeft){
						Instantiate(SpcInvsblObjSideLeft[Random.Range (0, SpcInvsblObjSideLeft.Length)], transform.position, Quaternion.identity);
					}
				}
			}
			
			
		}
	}
	/// <summary>
	/// Space jump pieces, chosen by orientation and direction like CrearJump.
	/// </summary>
	void CrearJumpSpc(){
		
		if(GenerarNormal){
			Instantiate (SpcJumpObj[Random.Range (0, SpcJumpObj.Length)], transform.position, Quaternion.identity);
		}
		if(!GenerarNormal){
			if(FacebookManager.Instance.goingRight){
				Instantiate (SpcJumpObjSide[Random.Range (0, SpcJumpObjSide.Length)], transform.position, Quaternion.identity);
			}
			if(FacebookManager.Instance.goingLeft){
				Instantiate (SpcJumpObjSideLeft[Random.Range (0, SpcJumpObjSideLeft.Length)], transform.position, Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Space turn pieces, chosen by orientation and direction like CrearTurn.
	/// </summary>
	void CrearTurnSpc(){
		
		
		if(GenerarNormal){
			Instantiate (SpcTurnObj[Random.Range (0, SpcTurnObj.Length)], transform.position, Quaternion.identity);
		}
		if(!GenerarNormal){
			if(FacebookManager.Instance.goingRight){
				Instantiate (SpcTurnObjSide[Random.Range (0, SpcTurnObjSide.Length)], transform.position, Quaternion.identity);
			}
			if(FacebookManager.Instance.goingLeft){
				Instantiate (SpcTurnObjSideLeft[Random.Range (0, SpcTurnObjSideLeft.Length)], transform.position, Quaternion.identity);
			}
			
		}
	}
	
	void CrearSpeedSpc(){
		
	}



}
