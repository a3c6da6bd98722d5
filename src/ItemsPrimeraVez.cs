/*
 * Seeds default values into Unity's PlayerPrefs store each time this component starts, so that
 * other code reading these keys finds a defined value even on a fresh install. If the
 * FacebookManager singleton's ConectandoAGoogle flag is set, it first starts a Google login. It
 * then registers five keys with EasyMobile's EncryptedPlayerPrefs and writes a test string, int
 * and float through it, logging each value it reads back. Every direct PlayerPrefs key except
 * Actualizado is written only when HasKey reports it missing, so values from earlier sessions
 * survive. Three First...Done flags are copied into FacebookManager right after their defaults are
 * ensured.
 */
using UnityEngine;
using EasyMobile;
using UnityEngine.UI;

/// <summary>
/// Has no fields, and all of its work happens in Start, which Unity calls once per enabled instance
/// before that instance's first Update. Other scripts that read these keys before this Start has
/// run on a fresh install get PlayerPrefs' own fallback instead, which is 0 for GetInt with no
/// default. That differs from seeded non-zero values such as Idioma 1, Gemas 50 or Monedas 500.
/// </summary>
public class ItemsPrimeraVez : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// The int 50 becomes the text "50", and the next line turns that text into bytes with the
		// platform's default encoding. For an ASCII-compatible encoding those two digits give a
		// two-byte array.
		int valueAfuera = 50;

		// The array is local, and within this method it is only passed to the print call below.
		byte[] valor = System.Text.Encoding.Default.GetBytes (valueAfuera.ToString ());

		print ("esta es la info del byte " + valor);

		// Reads the singleton's flag before any PlayerPrefs seeding below. Anything GoogleLogIn
		// reads synchronously from PlayerPrefs on a first launch therefore sees the store before
		// these defaults exist.
		if (FacebookManager.Instance.ConectandoAGoogle == true) {

			FacebookManager.Instance.GoogleLogIn ();

			// Set only after GoogleLogIn returns. Any code that GoogleLogIn runs synchronously
			// still sees this flag's earlier value.
			FacebookManager.Instance.CargarInfoAlEntrar = true;

		}

		// Creates a fresh five-slot array on every Start, replacing whatever array
		// EncryptedPlayerPrefs.keys held before. All five slots are filled before the first
		// EncryptedPlayerPrefs Set or Get call in this method.
		EncryptedPlayerPrefs.keys = new string[5];
EncryptedPlayerPrefs.keys[0] = "ENCRYPTION_KEY_PLACEHOLDER_1";
EncryptedPlayerPrefs.keys[1] = "ENCRYPTION_KEY_PLACEHOLDER_2";
EncryptedPlayerPrefs.keys[2] = "ENCRYPTION_KEY_PLACEHOLDER_3";
EncryptedPlayerPrefs.keys[3] = "ENCRYPTION_KEY_PLACEHOLDER_4";
EncryptedPlayerPrefs.keys[4] = "ENCRYPTION_KEY_PLACEHOLDER_5";

		// Writes and then immediately reads back "test_string", and logs the result. Because the
		// write is unconditional, this key is overwritten on every run.
		EncryptedPlayerPrefs.SetString ("test_string", "Hello World");
		Debug.Log (EncryptedPlayerPrefs.GetString ("test_string", "default"));

		// A plain marker in the log between the string result above and the int result below.
		Debug.Log ("primer resultado");

		// The int test stores 500 and reads it back with -1 as the fallback argument. The float
		// test follows the same pattern with 500.456f and -1.0f.
		EncryptedPlayerPrefs.SetInt ("test_int", 500);
		Debug.Log (EncryptedPlayerPrefs.GetInt ("test_int", -1));

		EncryptedPlayerPrefs.SetFloat ("test_float", 500.456f);
		Debug.Log (EncryptedPlayerPrefs.GetFloat ("test_float", -1.0f));



		// The guard used for every key from here on: SetInt runs only when the key is absent, so a
		// value the player changed in an earlier session is never reset. Idioma, Sonido and Vibrar
		// all start at 1.
		if (!PlayerPrefs.HasKey ("Idioma")) {
		
			PlayerPrefs.SetInt ("Idioma", 1);
		}

		if (!PlayerPrefs.HasKey ("Sonido")) {

			PlayerPrefs.SetInt ("Sonido", 1);
		}

		if (!PlayerPrefs.HasKey ("Vibrar")) {

			PlayerPrefs.SetInt ("Vibrar", 1);
		}

		// FirstGameOverDone is seeded to 0 first, so the GetInt two statements below reads a
		// stored key rather than relying on GetInt's own fallback. FirstRoulleteDone and
		// FirstShopDone repeat this seed-then-copy pair.
		if (!PlayerPrefs.HasKey ("FirstGameOverDone")) {

			PlayerPrefs.SetInt ("FirstGameOverDone", 0);
		}

		// Copies the stored int into FacebookManager at startup. This line reads PlayerPrefs only
		// once per Start, so a later SetInt on this key does not by itself update the
		// FacebookManager field.
		FacebookManager.Instance.FirstGameOverDone	= PlayerPrefs.GetInt ("FirstGameOverDone");

		if (!PlayerPrefs.HasKey ("FirstRoulleteDone")) {

			PlayerPrefs.SetInt ("FirstRoulleteDone", 0);
		}

		FacebookManager.Instance.FirstRoulleteDone	= PlayerPrefs.GetInt ("FirstRoulleteDone");

		if (!PlayerPrefs.HasKey ("FirstShopDone")) {

			PlayerPrefs.SetInt ("FirstShopDone", 0);
		}

		FacebookManager.Instance.FirstShopDone	= PlayerPrefs.GetInt ("FirstShopDone");

		// Gemas starts at 50 and Monedas at 500, but only on the first run. An existing stored
		// value, including 0, has its key present and is kept.
		if (!PlayerPrefs.HasKey ("Gemas")) {
		
			PlayerPrefs.SetInt ("Gemas", 50);
		}

		if (!PlayerPrefs.HasKey ("HighScore")) {

			PlayerPrefs.SetInt ("HighScore", 0);
		}

		if (!PlayerPrefs.HasKey ("CurrentScore")) {

			PlayerPrefs.SetInt ("CurrentScore", 0);
		}

		if (!PlayerPrefs.HasKey ("Monedas")) {

			PlayerPrefs.SetInt ("Monedas", 500);
		}

		if (!PlayerPrefs.HasKey ("Keys")) {
		
			PlayerPrefs.SetInt ("Keys", 0);
		}

		// Revives, Slows and Shields each start at 3, and Energy starts at 100. HighScore,
		// CurrentScore and Keys, seeded above, start at 0.
		if (!PlayerPrefs.HasKey ("Revives")) {

			PlayerPrefs.SetInt ("Revives", 3);
		}

		if (!PlayerPrefs.HasKey ("Slows")) {

			PlayerPrefs.SetInt ("Slows", 3);
		}

		if (!PlayerPrefs.HasKey ("Shields")) {

			PlayerPrefs.SetInt ("Shields", 3);
		}

		if (!PlayerPrefs.HasKey ("Energy")) {

			PlayerPrefs.SetInt ("Energy", 100);
		}

		// This is the only direct PlayerPrefs write with no HasKey guard. It stores this constant
		// on every Start and overwrites whatever value the key held.
		PlayerPrefs.SetInt ("Actualizado", 31517);

		// Seven Tutorial keys are seeded, all to 0: 0101, 0102, 0106, 0108, 0109, 0110 and 0201.
		// Any other Tutorial key read elsewhere gets no default from here.
		if (!PlayerPrefs.HasKey ("Tutorial0101")) {

			PlayerPrefs.SetInt ("Tutorial0101", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0102")) {

			PlayerPrefs.SetInt ("Tutorial0102", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0106")) {

			PlayerPrefs.SetInt ("Tutorial0106", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0108")) {

			PlayerPrefs.SetInt ("Tutorial0108", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0109")) {

			PlayerPrefs.SetInt ("Tutorial0109", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0110")) {

			PlayerPrefs.SetInt ("Tutorial0110", 0);
		}

		if (!PlayerPrefs.HasKey ("Tutorial0201")) {

			PlayerPrefs.SetInt ("Tutorial0201", 0);
		}

		// For each of 01 and 02 there is a base End key plus easy, normal, hard and ninja suffix
		// variants, giving ten keys that all start at 0.
		if (!PlayerPrefs.HasKey ("End01")) {

			PlayerPrefs.SetInt ("End01", 0);
		}

		if (!PlayerPrefs.HasKey ("End01easy")) {

			PlayerPrefs.SetInt ("End01easy", 0);
		}

		if (!PlayerPrefs.HasKey ("End01normal")) {

			PlayerPrefs.SetInt ("End01normal", 0);
		}

		if (!PlayerPrefs.HasKey ("End01hard")) {

			PlayerPrefs.SetInt ("End01hard", 0);
		}

		if (!PlayerPrefs.HasKey ("End01ninja")) {

			PlayerPrefs.SetInt ("End01ninja", 0);
		}

		if (!PlayerPrefs.HasKey ("End02")) {

			PlayerPrefs.SetInt ("End02", 0);
		}

		if (!PlayerPrefs.HasKey ("End02easy")) {

			PlayerPrefs.SetInt ("End02easy", 0);
		}

		if (!PlayerPrefs.HasKey ("End02normal")) {

			PlayerPrefs.SetInt ("End02normal", 0);
		}

		if (!PlayerPrefs.HasKey ("End02hard")) {

			PlayerPrefs.SetInt ("End02hard", 0);
		}

		if (!PlayerPrefs.HasKey ("End02ninja")) {

			PlayerPrefs.SetInt ("End02ninja", 0);
		}

		// The Shares, Spins, Triples and Purchases counters and the Revives, Shields and Slows
		// used counters all start at 0.
		if (!PlayerPrefs.HasKey ("SharesDone")) {

			PlayerPrefs.SetInt ("SharesDone", 0);
		}

		if (!PlayerPrefs.HasKey ("SpinsDone")) {

			PlayerPrefs.SetInt ("SpinsDone", 0);
		}

		if (!PlayerPrefs.HasKey ("TriplesDone")) {

			PlayerPrefs.SetInt ("TriplesDone", 0);
		}

		if (!PlayerPrefs.HasKey ("PurchasesDone")) {

			PlayerPrefs.SetInt ("PurchasesDone", 0);
		}

		if (!PlayerPrefs.HasKey ("RevivesUsed")) {

			PlayerPrefs.SetInt ("RevivesUsed", 0);
		}

		if (!PlayerPrefs.HasKey ("ShieldsUsed")) {

			PlayerPrefs.SetInt ("ShieldsUsed", 0);
		}

		if (!PlayerPrefs.HasKey ("SlowsUsed")) {

			PlayerPrefs.SetInt ("SlowsUsed", 0);
		}

		// Bloqueo keys use the format "BloqueoWW_NN" and start at 1. For world 01 only indices 03
		// through 15 are seeded, so "Bloqueo01_01" and "Bloqueo01_02" get no default here, and a
		// plain GetInt on them returns 0 until something stores them.
		if (!PlayerPrefs.HasKey ("Bloqueo01_03")) {

			PlayerPrefs.SetInt ("Bloqueo01_03", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_04")) {

			PlayerPrefs.SetInt ("Bloqueo01_04", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_05")) {

			PlayerPrefs.SetInt ("Bloqueo01_05", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_06")) {

			PlayerPrefs.SetInt ("Bloqueo01_06", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_07")) {

			PlayerPrefs.SetInt ("Bloqueo01_07", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_08")) {

			PlayerPrefs.SetInt ("Bloqueo01_08", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_09")) {

			PlayerPrefs.SetInt ("Bloqueo01_09", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_10")) {

			PlayerPrefs.SetInt ("Bloqueo01_10", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_11")) {

			PlayerPrefs.SetInt ("Bloqueo01_11", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_12")) {

			PlayerPrefs.SetInt ("Bloqueo01_12", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_13")) {

			PlayerPrefs.SetInt ("Bloqueo01_13", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_14")) {

			PlayerPrefs.SetInt ("Bloqueo01_14", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo01_15")) {

			PlayerPrefs.SetInt ("Bloqueo01_15", 1);
		}

		// World 02 repeats the same thirteen indices, 03 to 15, each defaulting to 1.
		if (!PlayerPrefs.HasKey ("Bloqueo02_03")) {

			PlayerPrefs.SetInt ("Bloqueo02_03", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_04")) {

			PlayerPrefs.SetInt ("Bloqueo02_04", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_05")) {

			PlayerPrefs.SetInt ("Bloqueo02_05", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_06")) {

			PlayerPrefs.SetInt ("Bloqueo02_06", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_07")) {

			PlayerPrefs.SetInt ("Bloqueo02_07", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_08")) {

			PlayerPrefs.SetInt ("Bloqueo02_08", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_09")) {

			PlayerPrefs.SetInt ("Bloqueo02_09", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_10")) {

			PlayerPrefs.SetInt ("Bloqueo02_10", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_11")) {

			PlayerPrefs.SetInt ("Bloqueo02_11", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_12")) {

			PlayerPrefs.SetInt ("Bloqueo02_12", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_13")) {

			PlayerPrefs.SetInt ("Bloqueo02_13", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_14")) {

			PlayerPrefs.SetInt ("Bloqueo02_14", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo02_15")) {

			PlayerPrefs.SetInt ("Bloqueo02_15", 1);
		}

		// World 03 repeats the same thirteen indices, 03 to 15, each defaulting to 1.
		if (!PlayerPrefs.HasKey ("Bloqueo03_03")) {

			PlayerPrefs.SetInt ("Bloqueo03_03", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_04")) {

			PlayerPrefs.SetInt ("Bloqueo03_04", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_05")) {

			PlayerPrefs.SetInt ("Bloqueo03_05", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_06")) {

			PlayerPrefs.SetInt ("Bloqueo03_06", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_07")) {

			PlayerPrefs.SetInt ("Bloqueo03_07", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_08")) {

			PlayerPrefs.SetInt ("Bloqueo03_08", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_09")) {

			PlayerPrefs.SetInt ("Bloqueo03_09", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_10")) {

			PlayerPrefs.SetInt ("Bloqueo03_10", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_11")) {

			PlayerPrefs.SetInt ("Bloqueo03_11", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_12")) {

			PlayerPrefs.SetInt ("Bloqueo03_12", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_13")) {

			PlayerPrefs.SetInt ("Bloqueo03_13", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_14")) {

			PlayerPrefs.SetInt ("Bloqueo03_14", 1);
		}

		if (!PlayerPrefs.HasKey ("Bloqueo03_15")) {

			PlayerPrefs.SetInt ("Bloqueo03_15", 1);
		}

		//************** SELECCION DE MUNDOS **************
		//************** SELECCION DE MUNDOS **************

		if (!PlayerPrefs.HasKey ("Terminado01")) {

			// Terminado01, Terminado02 and Terminado03 all start at 0.
			PlayerPrefs.SetInt ("Terminado01", 0);
		}

		if (!PlayerPrefs.HasKey ("Terminado02")) {

			PlayerPrefs.SetInt ("Terminado02", 0);
		}

		if (!PlayerPrefs.HasKey ("Terminado03")) {

			PlayerPrefs.SetInt ("Terminado03", 0);
		}

		// Level keys use the format "levelWWNN", with a two-digit world followed by a two-digit
		// level, with no separator. For example, world 2 level 7 is "level0207". Worlds 01 to 03
		// with levels 01 to 15 give 45 keys, all starting at 0.
		if (!PlayerPrefs.HasKey ("level0101")) {

			PlayerPrefs.SetInt ("level0101", 0);
		}

		if (!PlayerPrefs.HasKey ("level0102")) {

			PlayerPrefs.SetInt ("level0102", 0);
		}


		if (!PlayerPrefs.HasKey ("level0103")) {

			PlayerPrefs.SetInt ("level0103", 0);
		}

		if (!PlayerPrefs.HasKey ("level0104")) {

			PlayerPrefs.SetInt ("level0104", 0);
		}

		if (!PlayerPrefs.HasKey ("level0105")) {

			PlayerPrefs.SetInt ("level0105", 0);
		}

		if (!PlayerPrefs.HasKey ("level0106")) {

			PlayerPrefs.SetInt ("level0106", 0);
		}

		if (!PlayerPrefs.HasKey ("level0107")) {

			PlayerPrefs.SetInt ("level0107", 0);
		}

		if (!PlayerPrefs.HasKey ("level0108")) {

			PlayerPrefs.SetInt ("level0108", 0);
		}

		if (!PlayerPrefs.HasKey ("level0109")) {

			PlayerPrefs.SetInt ("level0109", 0);
		}

		if (!PlayerPrefs.HasKey ("level0110")) {

			PlayerPrefs.SetInt ("level0110", 0);
		}

		if (!PlayerPrefs.HasKey ("level0111")) {

			PlayerPrefs.SetInt ("level0111", 0);
		}

		if (!PlayerPrefs.HasKey ("level0112")) {

			PlayerPrefs.SetInt ("level0112", 0);
		}

		if (!PlayerPrefs.HasKey ("level0113")) {

			PlayerPrefs.SetInt ("level0113", 0);
		}

		if (!PlayerPrefs.HasKey ("level0114")) {

			PlayerPrefs.SetInt ("level0114", 0);
		}

		if (!PlayerPrefs.HasKey ("level0115")) {

			PlayerPrefs.SetInt ("level0115", 0);
		}

		// The world 02 level keys run from 0201 to 0215, matching the format above.
		if (!PlayerPrefs.HasKey ("level0201")) {

			PlayerPrefs.SetInt ("level0201", 0);
		}

		if (!PlayerPrefs.HasKey ("level0202")) {

			PlayerPrefs.SetInt ("level0202", 0);
		}


		if (!PlayerPrefs.HasKey ("level0203")) {

			PlayerPrefs.SetInt ("level0203", 0);
		}

		if (!PlayerPrefs.HasKey ("level0204")) {

			PlayerPrefs.SetInt ("level0204", 0);
		}

		if (!PlayerPrefs.HasKey ("level0205")) {

			PlayerPrefs.SetInt ("level0205", 0);
		}

		if (!PlayerPrefs.HasKey ("level0206")) {

			PlayerPrefs.SetInt ("level0206", 0);
		}

		if (!PlayerPrefs.HasKey ("level0207")) {

			PlayerPrefs.SetInt ("level0207", 0);
		}

		if (!PlayerPrefs.HasKey ("level0208")) {

			PlayerPrefs.SetInt ("level0208", 0);
		}

		if (!PlayerPrefs.HasKey ("level0209")) {

			PlayerPrefs.SetInt ("level0209", 0);
		}

		if (!PlayerPrefs.HasKey ("level0210")) {

			PlayerPrefs.SetInt ("level0210", 0);
		}

		if (!PlayerPrefs.HasKey ("level0211")) {

			PlayerPrefs.SetInt ("level0211", 0);
		}

		if (!PlayerPrefs.HasKey ("level0212")) {

			PlayerPrefs.SetInt ("level0212", 0);
		}

		if (!PlayerPrefs.HasKey ("level0213")) {

			PlayerPrefs.SetInt ("level0213", 0);
		}

		if (!PlayerPrefs.HasKey ("level0214")) {

			PlayerPrefs.SetInt ("level0214", 0);
		}

		if (!PlayerPrefs.HasKey ("level0215")) {

			PlayerPrefs.SetInt ("level0215", 0);
		}

		// The world 03 level keys run from 0301 to 0315, matching the format above.
		if (!PlayerPrefs.HasKey ("level0301")) {

			PlayerPrefs.SetInt ("level0301", 0);
		}

		if (!PlayerPrefs.HasKey ("level0302")) {

			PlayerPrefs.SetInt ("level0302", 0);
		}


		if (!PlayerPrefs.HasKey ("level0303")) {

			PlayerPrefs.SetInt ("level0303", 0);
		}

		if (!PlayerPrefs.HasKey ("level0304")) {

			PlayerPrefs.SetInt ("level0304", 0);
		}

		if (!PlayerPrefs.HasKey ("level0305")) {

			PlayerPrefs.SetInt ("level0305", 0);
		}

		if (!PlayerPrefs.HasKey ("level0306")) {

			PlayerPrefs.SetInt ("level0306", 0);
		}

		if (!PlayerPrefs.HasKey ("level0307")) {

			PlayerPrefs.SetInt ("level0307", 0);
		}

		if (!PlayerPrefs.HasKey ("level0308")) {

			PlayerPrefs.SetInt ("level0308", 0);
		}

		if (!PlayerPrefs.HasKey ("level0309")) {

			PlayerPrefs.SetInt ("level0309", 0);
		}

		if (!PlayerPrefs.HasKey ("level0310")) {

			PlayerPrefs.SetInt ("level0310", 0);
		}

		if (!PlayerPrefs.HasKey ("level0311")) {

			PlayerPrefs.SetInt ("level0311", 0);
		}

		if (!PlayerPrefs.HasKey ("level0312")) {

			PlayerPrefs.SetInt ("level0312", 0);
		}

		if (!PlayerPrefs.HasKey ("level0313")) {

			PlayerPrefs.SetInt ("level0313", 0);
		}

		if (!PlayerPrefs.HasKey ("level0314")) {

			PlayerPrefs.SetInt ("level0314", 0);
		}

		if (!PlayerPrefs.HasKey ("level0315")) {

			PlayerPrefs.SetInt ("level0315", 0);
		}

		//***************** ESTRELLAS GENERAL ******************
		//***************** ESTRELLAS GENERAL ******************

		if (!PlayerPrefs.HasKey ("Star01_01")) {

			// Star keys use an underscore, "StarWW_NN", unlike the level keys. For example, world
			// 3 level 12 is "Star03_12" but "level0312". Code that builds either key must match
			// its own format. All 45 Star keys start at 0.
			PlayerPrefs.SetInt ("Star01_01", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_02")) {

			PlayerPrefs.SetInt ("Star01_02", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_03")) {

			PlayerPrefs.SetInt ("Star01_03", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_04")) {

			PlayerPrefs.SetInt ("Star01_04", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_05")) {

			PlayerPrefs.SetInt ("Star01_05", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_06")) {

			PlayerPrefs.SetInt ("Star01_06", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_07")) {

			PlayerPrefs.SetInt ("Star01_07", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_08")) {

			PlayerPrefs.SetInt ("Star01_08", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_09")) {

			PlayerPrefs.SetInt ("Star01_09", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_10")) {

			PlayerPrefs.SetInt ("Star01_10", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_11")) {

			PlayerPrefs.SetInt ("Star01_11", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_12")) {

			PlayerPrefs.SetInt ("Star01_12", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_13")) {

			PlayerPrefs.SetInt ("Star01_13", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_14")) {

			PlayerPrefs.SetInt ("Star01_14", 0);
		}

		if (!PlayerPrefs.HasKey ("Star01_15")) {

			PlayerPrefs.SetInt ("Star01_15", 0);
		}

		// The world 02 Star keys run from _01 to _15.
		if (!PlayerPrefs.HasKey ("Star02_01")) {

			PlayerPrefs.SetInt ("Star02_01", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_02")) {

			PlayerPrefs.SetInt ("Star02_02", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_03")) {

			PlayerPrefs.SetInt ("Star02_03", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_04")) {

			PlayerPrefs.SetInt ("Star02_04", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_05")) {

			PlayerPrefs.SetInt ("Star02_05", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_06")) {

			PlayerPrefs.SetInt ("Star02_06", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_07")) {

			PlayerPrefs.SetInt ("Star02_07", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_08")) {

			PlayerPrefs.SetInt ("Star02_08", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_09")) {

			PlayerPrefs.SetInt ("Star02_09", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_10")) {

			PlayerPrefs.SetInt ("Star02_10", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_11")) {

			PlayerPrefs.SetInt ("Star02_11", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_12")) {

			PlayerPrefs.SetInt ("Star02_12", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_13")) {

			PlayerPrefs.SetInt ("Star02_13", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_14")) {

			PlayerPrefs.SetInt ("Star02_14", 0);
		}

		if (!PlayerPrefs.HasKey ("Star02_15")) {

			PlayerPrefs.SetInt ("Star02_15", 0);
		}

		// The world 03 Star keys run from _01 to _15.
		if (!PlayerPrefs.HasKey ("Star03_01")) {

			PlayerPrefs.SetInt ("Star03_01", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_02")) {

			PlayerPrefs.SetInt ("Star03_02", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_03")) {

			PlayerPrefs.SetInt ("Star03_03", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_04")) {

			PlayerPrefs.SetInt ("Star03_04", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_05")) {

			PlayerPrefs.SetInt ("Star03_05", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_06")) {

			PlayerPrefs.SetInt ("Star03_06", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_07")) {

			PlayerPrefs.SetInt ("Star03_07", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_08")) {

			PlayerPrefs.SetInt ("Star03_08", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_09")) {

			PlayerPrefs.SetInt ("Star03_09", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_10")) {

			PlayerPrefs.SetInt ("Star03_10", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_11")) {

			PlayerPrefs.SetInt ("Star03_11", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_12")) {

			PlayerPrefs.SetInt ("Star03_12", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_13")) {

			PlayerPrefs.SetInt ("Star03_13", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_14")) {

			PlayerPrefs.SetInt ("Star03_14", 0);
		}

		if (!PlayerPrefs.HasKey ("Star03_15")) {

			PlayerPrefs.SetInt ("Star03_15", 0);
		}



		//************** ITEMS PARA COMPRAR **************
		//************** ITEMS PARA COMPRAR **************

		if (!PlayerPrefs.HasKey ("OneTraceBlue")) {

			// Ten item families each have five colour keys: Blue, Red, Purple, Green and Orange.
			// OneTraceBlue is the only one of these 50 keys seeded to 1; every other colour
			// variant starts at 0. The family spelled "Bubles" here must be spelled the same way
			// wherever these keys are read.
			PlayerPrefs.SetInt ("OneTraceBlue", 1);
		}

		if (!PlayerPrefs.HasKey ("OneTraceRed")) {

			PlayerPrefs.SetInt ("OneTraceRed", 0);
		}

		if (!PlayerPrefs.HasKey ("OneTracePurple")) {

			PlayerPrefs.SetInt ("OneTracePurple", 0);
		}

		if (!PlayerPrefs.HasKey ("OneTraceGreen")) {

			PlayerPrefs.SetInt ("OneTraceGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("OneTraceOrange")) {

			PlayerPrefs.SetInt ("OneTraceOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("DoubleTraceBlue")) {

			PlayerPrefs.SetInt ("DoubleTraceBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("DoubleTraceRed")) {

			PlayerPrefs.SetInt ("DoubleTraceRed", 0);
		}

		if (!PlayerPrefs.HasKey ("DoubleTracePurple")) {

			PlayerPrefs.SetInt ("DoubleTracePurple", 0);
		}

		if (!PlayerPrefs.HasKey ("DoubleTraceGreen")) {

			PlayerPrefs.SetInt ("DoubleTraceGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("DoubleTraceOrange")) {

			PlayerPrefs.SetInt ("DoubleTraceOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("DogStepBlue")) {

			PlayerPrefs.SetInt ("DogStepBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("DogStepRed")) {

			PlayerPrefs.SetInt ("DogStepRed", 0);
		}

		if (!PlayerPrefs.HasKey ("DogStepPurple")) {

			PlayerPrefs.SetInt ("DogStepPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("DogStepGreen")) {

			PlayerPrefs.SetInt ("DogStepGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("DogStepOrange")) {

			PlayerPrefs.SetInt ("DogStepOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("BublesBlue")) {

			PlayerPrefs.SetInt ("BublesBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("BublesRed")) {

			PlayerPrefs.SetInt ("BublesRed", 0);
		}

		if (!PlayerPrefs.HasKey ("BublesPurple")) {

			PlayerPrefs.SetInt ("BublesPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("BublesGreen")) {

			PlayerPrefs.SetInt ("BublesGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("BublesOrange")) {

			PlayerPrefs.SetInt ("BublesOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("GhostsBlue")) {

			PlayerPrefs.SetInt ("GhostsBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("GhostsRed")) {

			PlayerPrefs.SetInt ("GhostsRed", 0);
		}

		if (!PlayerPrefs.HasKey ("GhostsPurple")) {

			PlayerPrefs.SetInt ("GhostsPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("GhostsGreen")) {

			PlayerPrefs.SetInt ("GhostsGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("GhostsOrange")) {

			PlayerPrefs.SetInt ("GhostsOrange", 0);
		}

		// The Infinite, Hippie, Wings, Dolphins and SpaceShip families follow the same five-colour
		// pattern, all at 0.
		if (!PlayerPrefs.HasKey ("InfiniteBlue")) {

			PlayerPrefs.SetInt ("InfiniteBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("InfiniteRed")) {

			PlayerPrefs.SetInt ("InfiniteRed", 0);
		}

		if (!PlayerPrefs.HasKey ("InfinitePurple")) {

			PlayerPrefs.SetInt ("InfinitePurple", 0);
		}

		if (!PlayerPrefs.HasKey ("InfiniteGreen")) {

			PlayerPrefs.SetInt ("InfiniteGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("InfiniteOrange")) {

			PlayerPrefs.SetInt ("InfiniteOrange", 0);
		}
	
		if (!PlayerPrefs.HasKey ("HippieBlue")) {

			PlayerPrefs.SetInt ("HippieBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("HippieRed")) {

			PlayerPrefs.SetInt ("HippieRed", 0);
		}

		if (!PlayerPrefs.HasKey ("HippiePurple")) {

			PlayerPrefs.SetInt ("HippiePurple", 0);
		}

		if (!PlayerPrefs.HasKey ("HippieGreen")) {

			PlayerPrefs.SetInt ("HippieGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("HippieOrange")) {

			PlayerPrefs.SetInt ("HippieOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("WingsBlue")) {

			PlayerPrefs.SetInt ("WingsBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("WingsRed")) {

			PlayerPrefs.SetInt ("WingsRed", 0);
		}

		if (!PlayerPrefs.HasKey ("WingsPurple")) {

			PlayerPrefs.SetInt ("WingsPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("WingsGreen")) {

			PlayerPrefs.SetInt ("WingsGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("WingsOrange")) {

			PlayerPrefs.SetInt ("WingsOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("DolphinsBlue")) {

			PlayerPrefs.SetInt ("DolphinsBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("DolphinsRed")) {

			PlayerPrefs.SetInt ("DolphinsRed", 0);
		}

		if (!PlayerPrefs.HasKey ("DolphinsPurple")) {

			PlayerPrefs.SetInt ("DolphinsPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("DolphinsGreen")) {

			PlayerPrefs.SetInt ("DolphinsGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("DolphinsOrange")) {

			PlayerPrefs.SetInt ("DolphinsOrange", 0);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipBlue")) {

			PlayerPrefs.SetInt ("SpaceShipBlue", 0);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipRed")) {

			PlayerPrefs.SetInt ("SpaceShipRed", 0);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipPurple")) {

			PlayerPrefs.SetInt ("SpaceShipPurple", 0);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipGreen")) {

			PlayerPrefs.SetInt ("SpaceShipGreen", 0);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipOrange")) {

			PlayerPrefs.SetInt ("SpaceShipOrange", 0);
		}

		// Six single Trace_ keys have no colour variants: Sun, Mask, Drops, DarkSkull, WhiteSkull
		// and PinkFlower. All start at 0.
		if (!PlayerPrefs.HasKey ("Trace_Sun")) {

			PlayerPrefs.SetInt ("Trace_Sun", 0);
		}

		if (!PlayerPrefs.HasKey ("Trace_Mask")) {

			PlayerPrefs.SetInt ("Trace_Mask", 0);
		}

		if (!PlayerPrefs.HasKey ("Trace_Drops")) {

			PlayerPrefs.SetInt ("Trace_Drops", 0);
		}

		if (!PlayerPrefs.HasKey ("Trace_DarkSkull")) {

			PlayerPrefs.SetInt ("Trace_DarkSkull", 0);
		}

		if (!PlayerPrefs.HasKey ("Trace_WhiteSkull")) {

			PlayerPrefs.SetInt ("Trace_WhiteSkull", 0);
		}

		if (!PlayerPrefs.HasKey ("Trace_PinkFlower")) {

			PlayerPrefs.SetInt ("Trace_PinkFlower", 0);
		}

		// Fifteen Lock keys start at 1. One Lock key is seeded for each family except OneTrace,
		// plus one for each Trace_ item. The Trace_ items' locks drop that prefix, so "Trace_Sun"
		// pairs with "SunLock".
		if (!PlayerPrefs.HasKey ("DoubleTraceLock")) {

			PlayerPrefs.SetInt ("DoubleTraceLock", 1);
		}

		if (!PlayerPrefs.HasKey ("DogStepLock")) {

			PlayerPrefs.SetInt ("DogStepLock", 1);
		}

		if (!PlayerPrefs.HasKey ("BublesLock")) {

			PlayerPrefs.SetInt ("BublesLock", 1);
		}

		if (!PlayerPrefs.HasKey ("GhostsLock")) {

			PlayerPrefs.SetInt ("GhostsLock", 1);
		}

		if (!PlayerPrefs.HasKey ("InfiniteLock")) {

			PlayerPrefs.SetInt ("InfiniteLock", 1);
		}

		if (!PlayerPrefs.HasKey ("HippieLock")) {

			PlayerPrefs.SetInt ("HippieLock", 1);
		}

		if (!PlayerPrefs.HasKey ("WingsLock")) {

			PlayerPrefs.SetInt ("WingsLock", 1);
		}

		if (!PlayerPrefs.HasKey ("DolphinsLock")) {

			PlayerPrefs.SetInt ("DolphinsLock", 1);
		}

		if (!PlayerPrefs.HasKey ("SpaceShipLock")) {

			PlayerPrefs.SetInt ("SpaceShipLock", 1);
		}

		if (!PlayerPrefs.HasKey ("SunLock")) {

			PlayerPrefs.SetInt ("SunLock", 1);
		}

		if (!PlayerPrefs.HasKey ("MaskLock")) {

			PlayerPrefs.SetInt ("MaskLock", 1);
		}

		if (!PlayerPrefs.HasKey ("DropsLock")) {

			PlayerPrefs.SetInt ("DropsLock", 1);
		}

		if (!PlayerPrefs.HasKey ("DarkSkullLock")) {

			PlayerPrefs.SetInt ("DarkSkullLock", 1);
		}

		if (!PlayerPrefs.HasKey ("WhiteSkullLock")) {

			PlayerPrefs.SetInt ("WhiteSkullLock", 1);
		}

		if (!PlayerPrefs.HasKey ("PinkFlowerLock")) {

			// Start ends after this block without calling PlayerPrefs.Save. Unity writes
			// PlayerPrefs to disk on a normal application quit or on an explicit Save, so the
			// writes made here are held in memory until one of those happens.
			PlayerPrefs.SetInt ("PinkFlowerLock", 1);
		}

	}
}
