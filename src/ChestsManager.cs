/*
 * Runs the chest reward screen: it picks which chest to offer from the saved scores, rolls the
 * contents when a chest is pressed, plays a timed reveal, and then adds the rewards to counters in
 * PlayerPrefs. There are two panels. The upper one holds the small, big and gold chests and uses
 * BackGround and ShakeUp. The lower one holds the gem chest and uses BackGround1 and ShakeDown.
 * Opening a chest in one panel hides the chests showing in the other and records them in the Hay
 * flags, and the matching Exit method shows them again. ControladorJuego.Instance.Yes_No works as
 * a busy flag: the press handlers set it and the Exit methods clear it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class ChestsManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the most recently awakened instance wins. When no instance has awakened,
	/// Instance logs a message and returns null.
	/// </summary>
	private static ChestsManager _instance;
	
	public static ChestsManager Instance
	{
		get
		{
			if(_instance == null) 
				Debug.Log ("no hay controlador");
			
			return _instance;
		}
	}
	
	/// <summary>
	/// Hold the IDs returned by the latest AndroidNativeAudio.play call for the opening and reward
	/// sounds.
	/// </summary>
	private int SoundIDAbrirCofre;
	private int SoundIDPremioCofre;

	public GameObject BackGround;
	public GameObject BackGround1;
	public GameObject EmptyChest;
	public GameObject SmallChest;
	public GameObject BigChest;
	public GameObject GoldChest;
	public GameObject GemChest;
	public GameObject Gem1;
	public Text textGem1;
	public GameObject ShakeUp;
	public GameObject ShakeDown;

	/// <summary>
	/// Set by ShowGemChest for each upper chest it hides. ExitChestDown shows those chests again
	/// and resets the flags. HayGemChest plays the same role for the upper reveals and ExitChestUp.
	/// </summary>
	private bool HaySmallChest;
	private bool HayBigChest;
	private bool HayGoldChest;
	private bool HayGemChest;

	public GameObject Coin;
	public Text textCoin;
	/// <summary>
	/// Parallel arrays indexed by reward slot. The big chest uses slots 0 and 1 and the gold chest
	/// uses slots 0 to 3. ExitChestUp loops to Key.Length and indexes every other array with the
	/// same i, so each array needs at least as many entries as Key.
	/// </summary>
	public GameObject[] Gem;
	public Text[] textGem;
	public GameObject[] Key;
	public GameObject[] Revive;
	public GameObject[] Shield;
	public GameObject[] Slow;
	

	void Awake()
	{
		_instance = this;
		
	}

	// Use this for initialization
	void Start () {
		BackGround.SetActive (false);
		BackGround1.SetActive (false);
		
		EmptyChest.SetActive (false);
		SmallChest.SetActive (false);
		BigChest.SetActive (false);
		GoldChest.SetActive (false);
		GemChest.SetActive (false);
	}

	/// <summary>
	/// Activates the gem chest and lets its Image receive clicks. GemChestDisa reverses both.
	/// </summary>
	public void GemChestEna(){
		GemChest.SetActive (true);
		GemChest.gameObject.GetComponent<Image>().raycastTarget = true;
	}
	public void GemChestDisa(){
		GemChest.SetActive (false);
		GemChest.gameObject.GetComponent<Image>().raycastTarget = false;
	}

	/// <summary>
	/// Shows one upper chest based on CurrentScore against HighScore, using integer quarters of
	/// HighScore. With HighScore 1000, ScoreCuarto is 250. A score of 1200 gives 30% gold and 70%
	/// big. A score of 800 (above 750) gives 20% gold and 80% big. A score of 600 (above 500) gives
	/// 20% big and 80% small. A score of 300 (above 250) gives 5% big, 55% small and 40% empty. A
	/// score of 250 or less gives empty. A score equal to HighScore is not strictly greater, so it
	/// uses the quartile branches.
	/// </summary>
	public void EscogerCofre(){
		if (PlayerPrefs.GetInt("CurrentScore") > PlayerPrefs.GetInt ("HighScore")) {
			// The integer Random.Range excludes its upper bound, so m runs from 0 to 99 and m<30
			// is a 30% chance.
			int m = Random.Range (0, 100);
			
			if (m<30) {
				GoldChest.SetActive (true);
				GoldChest.gameObject.GetComponent<Image>().raycastTarget = true;
			}else{
				BigChest.SetActive (true);
				BigChest.gameObject.GetComponent<Image>().raycastTarget = true;
			}
			
		} else {


			int ScoreCuarto = PlayerPrefs.GetInt ("HighScore") / 4;


			
			if (PlayerPrefs.GetInt("CurrentScore") > ScoreCuarto*3) {

				int n3 = Random.Range (0, 100);

				
				if(n3<20){
				    GoldChest.SetActive (true);
					GoldChest.gameObject.GetComponent<Image>().raycastTarget = true;
				}else{
				    BigChest.SetActive (true);
					BigChest.gameObject.GetComponent<Image>().raycastTarget = true;				
				}

				
			} else if (PlayerPrefs.GetInt ("CurrentScore") > ScoreCuarto*2) {

				int n2 = Random.Range (0, 100);

				if (n2<20) {
					BigChest.SetActive (true);
					BigChest.gameObject.GetComponent<Image>().raycastTarget = true;
				}else{
					SmallChest.SetActive (true);
					SmallChest.gameObject.GetComponent<Image>().raycastTarget = true;
				}
				
			}else if (PlayerPrefs.GetInt ("CurrentScore") > ScoreCuarto) {

				int m = Random.Range (0, 100);

				if (m<5) {
					BigChest.SetActive (true);
					BigChest.gameObject.GetComponent<Image>().raycastTarget = true;
				}else if(m<60){
					SmallChest.SetActive (true);
					SmallChest.gameObject.GetComponent<Image>().raycastTarget = true;

				}else{
					// The empty chest is activated without touching its raycastTarget, unlike the
					// other chests.
					EmptyChest.SetActive (true);
				}
			} else {
				EmptyChest.SetActive (true);
		}

		}

	}


	/// <summary>
	/// Runs only when no other chest, energy sign or roulette tutorial is active. It marks the game
	/// busy and stops the gem chest taking clicks before the video starts.
	/// </summary>
	public void PlayVideo(){
		if (!ControladorJuego.Instance.Yes_No && !FacebookManager.Instance.ShowingEnergySign && !FacebookManager.Instance.ShowingFirstRouletteTuto) {
			ControladorJuego.Instance.Yes_No = true;
			GemChest.gameObject.GetComponent<Image>().raycastTarget = false;
			ControladorJuego.Instance.ReproducirVideo();
		}
	}


	/// <summary>
	/// Yes_No blocks any further chest press until ExitChestUp clears it. Turning off raycastTarget
	/// also stops this chest being tapped again during the reveal.
	/// </summary>
	public void SmallChestPressed(){

		if (!ControladorJuego.Instance.Yes_No && !FacebookManager.Instance.ShowingEnergySign && !FacebookManager.Instance.ShowingFirstRouletteTuto) {
			ControladorJuego.Instance.Yes_No = true;
			SmallChest.gameObject.GetComponent<Image>().raycastTarget = false;
			// Rewinding, stopping and rewinding again leaves ShakeUp halted at its first frame, so
			// the later OpenSmallChest play on the same component starts clean.
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();
			ShakeUp.gameObject.GetComponent<Animation>().Stop();
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();

			// The exclusive upper bound gives 50 to 100 coins inclusive.
			int m = Random.Range (50, 101);
			
			SoundIDAbrirCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDAbrirCofre, 1.0f, -1.0f, 1, 0, 1.0f);

			StartCoroutine (ShowSmallChest (m));
		}
	}


	/// <summary>
	/// Rolls 80 to 150 coins and two item slots, using codes 1 gem, 2 key, 3 revive, 4 shield and 5
	/// slow.
	/// </summary>
	public void BigChestPressed(){

		if (!ControladorJuego.Instance.Yes_No && !FacebookManager.Instance.ShowingEnergySign && !FacebookManager.Instance.ShowingFirstRouletteTuto) {
			ControladorJuego.Instance.Yes_No = true;
			BigChest.gameObject.GetComponent<Image>().raycastTarget = false;
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();
			ShakeUp.gameObject.GetComponent<Animation>().Stop();
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();
			
			int m = Random.Range (80, 151);

			int one, two, three;

			int n1 = Random.Range (0, 100);

			
			// Slot one: 20% revive, otherwise an even split between shield and slow, which gives
			// 20/40/40.
			if(n1<20){
				one=3;
			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					one=4;
				}else{
					one=5;
				}
			}


			
			n1 = Random.Range (0, 100);
			
			// Slot two: n1==0 (a 1% chance) gives a gem or a key with equal odds, with 5 to 9 gems
			// in the gem case. n1 from 1 to 19 (19%) gives a revive, and the remaining 80% splits
			// evenly between shield and slow. three is the gem count and stays 0 unless gems were
			// rolled.
			if(n1==0){
				two=Random.Range (1, 3);

				if(two==1){
					three=Random.Range (5, 10);
				}else{
					three=0;
				}
			}else if(n1<20){
				two=3;
				three=0;

			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					two=4;
					three=0;
				}else{
					two=5;
					three=0;
				}
			}
			
			



			
			SoundIDAbrirCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDAbrirCofre, 1.0f, -1.0f, 1, 0, 1.0f);
			
			StartCoroutine (ShowBigChest (m, one, two, three));
		}
	}


	/// <summary>
	/// Rolls 150 to 299 coins. Three slots each use the 20/40/40 revive, shield and slow split. The
	/// fourth slot follows the big chest's second slot, but a gem result gives 10 to 19 gems,
	/// carried in c5.
	/// </summary>
	public void GoldChestPressed(){


		if (!ControladorJuego.Instance.Yes_No && !FacebookManager.Instance.ShowingEnergySign && !FacebookManager.Instance.ShowingFirstRouletteTuto) {
			ControladorJuego.Instance.Yes_No = true;
			GoldChest.gameObject.GetComponent<Image>().raycastTarget = false;
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();
			ShakeUp.gameObject.GetComponent<Animation>().Stop();
			ShakeUp.gameObject.GetComponent<Animation>().Rewind();
			
			int m = Random.Range (150, 300);
			
			int one, two, three, four, c5;
			
			int n1 = Random.Range (0, 100);
			
			
			if(n1<20){
				one=3;
			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					one=4;
				}else{
					one=5;
				}
			}
			
			
			
			n1 = Random.Range (0, 100);
			
			if(n1<20){
				two=3;
			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					two=4;
				}else{
					two=5;
				}
			}
			

			
			n1 = Random.Range (0, 100);
			
			if(n1<20){
				three=3;
			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					three=4;
				}else{
					three=5;
				}
			}
			
			n1 = Random.Range (0, 100);
			
			if(n1==0){
				four=Random.Range (1, 3);

				if(four==1){
					c5=Random.Range (10, 20);
				}else{
					c5=0;
				}
			}else if(n1<20){
				four=3;
				c5=0;

			}else{
				int n2 = Random.Range (0, 100);
				
				if(n2<50){
					four=4;
					c5=0;
				}else{
					four=5;
					c5=0;
				}
			}
			
			
			
			
			
			
			SoundIDAbrirCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDAbrirCofre, 1.0f, -1.0f, 1, 0, 1.0f);
			
			
			StartCoroutine (ShowGoldChest (m, one, two, three, four, c5));
		}

	}

	/// <summary>
	/// Rolls 50 to 69 gems for the lower panel. Unlike the other press handlers, it checks none of
	/// the busy flags and leaves Yes_No and raycastTarget as they are.
	/// </summary>
	public void GemChestPressed(){


			ShakeDown.gameObject.GetComponent<Animation>().Rewind();
			ShakeDown.gameObject.GetComponent<Animation>().Stop();
			ShakeDown.gameObject.GetComponent<Animation>().Rewind();
			
			int m = Random.Range (50, 70);
			
			SoundIDAbrirCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDAbrirCofre, 1.0f, -1.0f, 1, 0, 1.0f);
			
			StartCoroutine (ShowGemChest (m));

	}



	/// <summary>
	/// Closes the upper reward panel and clears every reward slot. It hides all upper chests and
	/// shows EmptyChest in their place, re-shows the gem chest if a reveal hid it, and clears the
	/// busy flag.
	/// </summary>
	public void ExitChestUp(){

		BackGround.SetActive (false);
		BackGround.gameObject.GetComponent<Image>().raycastTarget = false;

		Coin.SetActive (false);
		textCoin.text = string.Empty;


		for (int i=0; i<Key.Length;i++) {
			Gem[i].SetActive (false);
			textGem[i].text=string.Empty;
			Key[i].SetActive (false);
			Revive[i].SetActive (false);
			Shield[i].SetActive (false);
			Slow[i].SetActive (false);


		}


		SmallChest.SetActive (false);
		BigChest.SetActive (false);
		GoldChest.SetActive (false);
		EmptyChest.SetActive (true);
		
		if (HayGemChest) {
			GemChest.SetActive(true);
			HayGemChest=false;
		}
		
		ControladorJuego.Instance.Yes_No = false;
	}

	/// <summary>
	/// Closes the gem reward panel and removes the gem chest. It restores any upper chest that
	/// ShowGemChest hid, then clears the busy flag.
	/// </summary>
	public void ExitChestDown(){
		
		BackGround1.SetActive (false);
		BackGround1.gameObject.GetComponent<Image>().raycastTarget = false;
		
		Gem1.SetActive (false);
		textGem1.text = string.Empty;
		
		GemChest.SetActive (false);

		
		if (HaySmallChest) {
			SmallChest.SetActive(true);
			HaySmallChest=false;
		}
		if (HayBigChest) {
			BigChest.SetActive(true);
			HayBigChest=false;
		}
		if (HayGoldChest) {
			GoldChest.SetActive(true);
			HayGoldChest=false;
		}
		
		ControladorJuego.Instance.Yes_No = false;
	}



	/// <summary>
	/// Timeline after the press: the panel appears, OpenSmallChest plays at 1.0 s, the reward is
	/// shown at 1.5 s, a sound plays at 1.7 s, and coins are saved at 2.5 s. BackGround ignores
	/// clicks until the coins are saved and only then becomes clickable, so the panel can't be
	/// closed before the reward is stored.
	/// </summary>
	public IEnumerator ShowSmallChest(int mon){

		// The gem chest is hidden while the upper panel is open, and HayGemChest lets ExitChestUp
		// bring it back.
		if (GemChest.activeSelf) {
			GemChest.SetActive(false);
			HayGemChest=true;
		}

		BackGround.SetActive (true);
		BackGround.gameObject.GetComponent<Image>().raycastTarget = false;
				
		gameObject.GetComponent<Animation>().Play ("UpChestShow");
		
		yield return new WaitForSeconds (1.0f);
		
		ShakeUp.gameObject.GetComponent<Animation>().Play ("OpenSmallChest");
		
		yield return new WaitForSeconds (0.5f);

		
		gameObject.GetComponent<Animation>().Play ("SmallReward");


		Coin.SetActive (true);
		textCoin.text = mon.ToString ();



		yield return new WaitForSeconds (0.2f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		yield return new WaitForSeconds (0.8f);
		
		// Coins are saved only after all the waits. If this GameObject is deactivated or destroyed
		// first, Unity stops the coroutine and nothing is added.
		int CurrMon = PlayerPrefs.GetInt ("Monedas");
		PlayerPrefs.SetInt ("Monedas", CurrMon + mon);
				
		BackGround.gameObject.GetComponent<Image>().raycastTarget = true;

		
		yield return null;
		
	}

	/// <summary>
	/// Item1 codes 3, 4 and 5 show revive, shield or slow in slot 0. Item2 codes 1 to 5 show gem,
	/// key, revive, shield or slow in slot 1. gem is used only when Item2 is 1, both for the label
	/// and for the amount saved.
	/// </summary>
	public IEnumerator ShowBigChest(int mon, int Item1, int Item2, int gem){

		if (GemChest.activeSelf) {
			GemChest.SetActive(false);
			HayGemChest=true;
		}

		BackGround.SetActive (true);
		BackGround.gameObject.GetComponent<Image>().raycastTarget = false;
		
		gameObject.GetComponent<Animation>().Play ("UpChestShow");
		
		yield return new WaitForSeconds (1.0f);
		
		ShakeUp.gameObject.GetComponent<Animation>().Play ("OpenSmallChest");
		
		yield return new WaitForSeconds (0.5f);
		
		gameObject.GetComponent<Animation>().Play ("BigReward");
				
		Coin.SetActive (true);
		textCoin.text = mon.ToString ();

		if (Item1 == 3) {
			Revive[0].SetActive(true);
		}
		if (Item1 == 4) {
			Shield[0].SetActive(true);
		}
		if (Item1 == 5) {
			Slow[0].SetActive(true);
		}

		if (Item2 == 1) {
			Gem[1].SetActive(true);
			textGem[1].text=gem.ToString();
		}
		if (Item2 == 2) {
			Key[1].SetActive(true);
		}
		if (Item2 == 3) {
			Revive[1].SetActive(true);
		}
		if (Item2 == 4) {
			Shield[1].SetActive(true);
		}
		if (Item2 == 5) {
			Slow[1].SetActive(true);
		}

		
		// Three reward sounds play 0.2 s apart, and the rewards are saved 0.4 s after the last
		// one.
		yield return new WaitForSeconds (0.2f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		yield return new WaitForSeconds (0.2f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		yield return new WaitForSeconds (0.2f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);
				
		yield return new WaitForSeconds (0.4f);
		
		// For example, mon 100 with Item1 4, Item2 1 and gem 7 adds 100 to Monedas, 1 to Shields
		// and 7 to Gemas.
		int CurrMon = PlayerPrefs.GetInt ("Monedas");
		PlayerPrefs.SetInt ("Monedas", CurrMon + mon);

		if (Item1 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item1 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item1 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}
		
		if (Item2 == 1) {
			int Curr=PlayerPrefs.GetInt("Gemas");
			PlayerPrefs.SetInt("Gemas",Curr+gem);
		}
		if (Item2 == 2) {
			int Curr=PlayerPrefs.GetInt("Keys");
			PlayerPrefs.SetInt("Keys",Curr+1);
		}
		if (Item2 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item2 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item2 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}


		BackGround.gameObject.GetComponent<Image>().raycastTarget = true;

		
		
		yield return null;
		
	}

	/// <summary>
	/// Slots 0 to 2 take only codes 3 to 5. Slot 3 takes any of codes 1 to 5, and gem is used only
	/// when Item4 is 1. Five reward sounds play before the saves, and BackGround becomes clickable
	/// last.
	/// </summary>
	public IEnumerator ShowGoldChest(int mon, int Item1, int Item2, int Item3, int Item4, int gem){
		
		
		if (GemChest.activeSelf) {
			GemChest.SetActive(false);
			HayGemChest=true;
		}
		
		BackGround.SetActive (true);
		BackGround.gameObject.GetComponent<Image>().raycastTarget = false;
		
		gameObject.GetComponent<Animation>().Play ("UpChestShow");
		
		yield return new WaitForSeconds (1.0f);
		
		ShakeUp.gameObject.GetComponent<Animation>().Play ("OpenSmallChest");
		
		yield return new WaitForSeconds (0.5f);
		
		gameObject.GetComponent<Animation>().Play ("GoldReward");
		
				
		Coin.SetActive (true);
		textCoin.text = mon.ToString ();

		if (Item1 == 3) {
			Revive[0].SetActive(true);
		}
		if (Item1 == 4) {
			Shield[0].SetActive(true);
		}
		if (Item1 == 5) {
			Slow[0].SetActive(true);
		}
		if (Item2 == 3) {
			Revive[1].SetActive(true);
		}
		if (Item2 == 4) {
			Shield[1].SetActive(true);
		}
		if (Item2 == 5) {
			Slow[1].SetActive(true);
		}
		if (Item3 == 3) {
			Revive[2].SetActive(true);
		}
		if (Item3 == 4) {
			Shield[2].SetActive(true);
		}
		if (Item3 == 5) {
			Slow[2].SetActive(true);
		}
		if (Item4 == 1) {
			Gem[3].SetActive(true);
			textGem[3].text=gem.ToString();
		}
		if (Item4 == 2) {
			Key[3].SetActive(true);
		}
		if (Item4 == 3) {
			Revive[3].SetActive(true);
		}
		if (Item4 == 4) {
			Shield[3].SetActive(true);
		}
		if (Item4 == 5) {
			Slow[3].SetActive(true);
		}
				
		// The sound gaps of 0.1, 0.15, 0.15, 0.15 and 0.15 s, followed by 0.3 s, add up to 1.0 s,
		// the same total delay as the small and big chests.
		yield return new WaitForSeconds (0.1f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);
		
		yield return new WaitForSeconds (0.15f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);
		
		yield return new WaitForSeconds (0.15f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		yield return new WaitForSeconds (0.15f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		yield return new WaitForSeconds (0.15f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);

		
		yield return new WaitForSeconds (0.3f);
		
		// Each slot's reward is saved separately, so two slots with the same code add 2 to that
		// counter.
		int CurrMon = PlayerPrefs.GetInt ("Monedas");
		PlayerPrefs.SetInt ("Monedas", CurrMon + mon);
		
		if (Item1 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item1 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item1 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}
		
		
		if (Item2 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item2 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item2 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}

		
		if (Item3 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item3 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item3 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}

		if (Item4 == 1) {
			int Curr=PlayerPrefs.GetInt("Gemas");
			PlayerPrefs.SetInt("Gemas",Curr+gem);
		}
		if (Item4 == 2) {
			int Curr=PlayerPrefs.GetInt("Keys");
			PlayerPrefs.SetInt("Keys",Curr+1);
		}
		if (Item4 == 3) {
			int Curr=PlayerPrefs.GetInt("Revives");
			PlayerPrefs.SetInt("Revives",Curr+1);
		}
		if (Item4 == 4) {
			int Curr=PlayerPrefs.GetInt("Shields");
			PlayerPrefs.SetInt("Shields",Curr+1);
		}
		if (Item4 == 5) {
			int Curr=PlayerPrefs.GetInt("Slows");
			PlayerPrefs.SetInt("Slows",Curr+1);
		}

		BackGround.gameObject.GetComponent<Image>().raycastTarget = true;
		
		yield return null;
		
	}

	/// <summary>
	/// Mirrors the upper reveals for the lower panel. It hides and remembers any upper chest, shows
	/// the gem reward, and adds gem to Gemas after 1.0 s. BackGround1 becomes clickable only after
	/// the save.
	/// </summary>
	public IEnumerator ShowGemChest(int gem){
		
		
		// Each hidden chest sets its own Hay flag, so ExitChestDown restores exactly the chests
		// that were showing.
		if (SmallChest.activeSelf) {
			SmallChest.SetActive(false);
			HaySmallChest=true;
		}
		if (BigChest.activeSelf) {
			BigChest.SetActive(false);
			HayBigChest=true;
		}
		if (GoldChest.activeSelf) {
			GoldChest.SetActive(false);
			HayGoldChest=true;
		}

		
		BackGround1.SetActive (true);
		BackGround1.gameObject.GetComponent<Image>().raycastTarget = false;
		
		gameObject.GetComponent<Animation>().Play ("DownChestShow");
		
		yield return new WaitForSeconds (1.0f);
		
		ShakeDown.gameObject.GetComponent<Animation>().Play ("OpenGemChest");
		
		yield return new WaitForSeconds (0.5f);
		
		gameObject.GetComponent<Animation>().Play ("GemReward");
		
		
		Gem1.SetActive (true);
		textGem1.text = gem.ToString ();
		
		
		
		yield return new WaitForSeconds (0.2f);
		SoundIDPremioCofre = AndroidNativeAudio.play (FacebookManager.Instance.FileIDPremioCofre, 1.0f, -1.0f, 1, 0, 1.0f);
		
		yield return new WaitForSeconds (0.8f);
		
		int Currgem = PlayerPrefs.GetInt ("Gemas");
		PlayerPrefs.SetInt ("Gemas", Currgem + gem);
		
		BackGround1.gameObject.GetComponent<Image>().raycastTarget = true;
		
		
		yield return null;
		
	}

}
