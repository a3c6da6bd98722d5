/*
 * Drives a shop panel where the player picks one trail style and, for ten of the sixteen styles,
 * one of five colours. The selection is kept in two places at once: boolean flags on
 * FacebookManager.Instance and 0/1 integers in PlayerPrefs. CheckInfo turns those flags back into
 * UI state: which style button is disabled, which colour changer takes clicks, and which check
 * mark, swatch and preview are visible. A style button handler first reads that style's lock key.
 * A locked style is handed to ControladorJuego or Main_Menu. An unlocked one runs a coroutine that
 * clears every flag and key through ResetearSeleccion, sets new ones from whichever colour object
 * is active, and calls CheckInfo. ChangeColor steps the selected coloured style to its next colour
 * without changing the style.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// The Inspector arrays share positional indexing. Buttons and CheckMarks use 0 to 9 for the
/// coloured styles and 10 to 15 for Sun, Mask, Drops, DarkSkull, WhiteSkull and PinkFlower.
/// ColorChanger covers only the coloured styles, 0 to 9. Prices runs 0 to 14, one slot behind
/// Buttons, because the single trail has no lock. Each *Colors array and its *Show partner are
/// indexed by colour: 0 Blue, 1 Red, 2 Purple, 3 Green, 4 Orange, as the flag-to-index pairs in
/// CheckInfo show.
/// </summary>
public class TracesManager : MonoBehaviour {

	/// <summary>
	/// Global access to the component registered in Awake. When no instance has run Awake yet, the
	/// getter logs a message but still returns null, so callers must cope with null themselves.
	/// </summary>
	public static TracesManager Instance
	{
		get {
			if (_instance == null) {
				Debug.Log ("no hay controlador");
			}
			return _instance;
		}
	}
	/// <summary>
	/// Written only in Awake. If more than one TracesManager is alive, Instance returns the one
	/// whose Awake ran last.
	/// </summary>
	private static TracesManager _instance;

	/// <summary>
	/// Style buttons, indexed 0 to 15. A button whose Image has raycastTarget false is the
	/// currently selected style: CheckInfo turns it off so pressing the selected style again does
	/// nothing, and Start and ResetearSeleccion turn it back on for every button. CheckInfo indexes
	/// up to 15, so at least 16 entries are needed.
	/// </summary>
	public GameObject[] Buttons;
	/// <summary>
	/// One colour-cycling control per coloured style, indices 0 to 9, matching Buttons 0 to 9.
	/// Start and ResetearSeleccion block clicks on all of them, and CheckInfo re-enables only the
	/// one belonging to a selected style. So only the selected style's control receives clicks.
	/// </summary>
	public GameObject[] ColorChanger;
	/// <summary>
	/// Selection indicators with the same indices as Buttons. Every CheckInfo block hides all of
	/// them before showing its own, so at most one stays visible after CheckInfo returns.
	/// </summary>
	public GameObject[] CheckMarks;
	/// <summary>
	/// Price labels for the lockable styles; Prices[k] belongs to Buttons[k+1]. For example,
	/// Prices[0] is the double trail (Buttons[1]) and Prices[14] is PinkFlower (Buttons[15]).
	/// OnEnable hides a label once its style's lock key reads 0.
	/// </summary>
	public Text[] Prices;

	/// <summary>
	/// Colour swatch objects for the single trail. Their activeSelf state also stores the last
	/// colour: OneTraceGo reads which one is active to decide which colour flag to set, so the
	/// active swatch must be kept correct for the selection to follow.
	/// </summary>
	public GameObject[] OneTraceColors;
	/// <summary>
	/// Preview objects paired one-to-one with OneTraceColors. CheckInfo loops over the Colors
	/// array's length and uses the same counter on the Show array, so each *Show array needs at
	/// least as many entries as its *Colors array. The fixed indices 0 to 4 also require at least
	/// five entries in each.
	/// </summary>
	public GameObject[] OneTraceShow;
	/// <summary>
	/// The same Colors/Show pairing repeats for the other nine coloured styles. Every pair must
	/// keep the Blue, Red, Purple, Green, Orange order, because the handlers and ChangeColor
	/// address colours only by position.
	/// </summary>
	public GameObject[] DoubleTraceColors;
	public GameObject[] DoubleTraceShow;
	public GameObject[] DogStepsColors;
	public GameObject[] DogStepsShow;
	public GameObject[] BublesColors;
	public GameObject[] BublesShow;
	public GameObject[] GhostsColors;
	public GameObject[] GhostsShow;
	public GameObject[] InfiniteColors;
	public GameObject[] InfiniteShow;
	public GameObject[] HippieColors;
	public GameObject[] HippieShow;
	public GameObject[] WingsColors;
	public GameObject[] WingsShow;
	public GameObject[] DolphinsColors;
	public GameObject[] DolphinsShow;
	public GameObject[] SpaceShipColors;
	public GameObject[] SpaceShipShow;
	/// <summary>
	/// Single-look styles have no colour variants, so each has one preview object and no
	/// ColorChanger entry. CheckInfo only ever sets these active; no code in this class sets them
	/// inactive.
	/// </summary>
	public GameObject SunShow;
	public GameObject MaskShow;
	public GameObject DropsShow;
	public GameObject DarkSkullShow;
	public GameObject WhiteSkullShow;
	public GameObject PinkFlowerShow;

	void Awake ()
	{
		// Registers the shared instance. Awake runs before any Start of objects loaded with this
		// one, so their Start methods can already reach it through Instance.
		_instance = this;
	}

	/// <summary>
	/// Sets a neutral UI baseline, then overlays the saved selection. CheckInfo only flips the
	/// controls of styles whose flag is true. Without the two loops first, whatever raycast states
	/// the scene was saved with would remain on every other style.
	/// </summary>
	void Start ()
	{
		int a = 0;

		// Every style button starts clickable.
		for (a = 0; a < Buttons.Length; a++) {
			Buttons [a].gameObject.GetComponent <Image> ().raycastTarget = true;
		}
		// Every colour changer starts blocked until CheckInfo enables the one for the selected
		// style.
		for (a = 0; a < ColorChanger.Length; a++) {
			ColorChanger[a].gameObject.GetComponent<Image> ().raycastTarget = false;
		}
		// CheckInfo reads the flags on FacebookManager.Instance, so that object must already hold
		// the restored selection when this Start runs. Otherwise the panel shows no selection.
		CheckInfo ();
	}

	void OnEnable ()
	{
		// Hides the price label of each style whose lock key is 0. PlayerPrefs.GetInt returns 0
		// for a key that was never written, so a style with no saved lock key counts as unlocked
		// here and in its button handler. No code in this class re-activates a label, so a hidden
		// label stays hidden while this object lives.
		if (PlayerPrefs.GetInt ("DoubleTraceLock") == 0) {
			Prices [0].gameObject.SetActive (false);
		}
		// The key is DogStepLock, singular, matching the check in DogStepsTrace. Prices[1] lines
		// up with the dog steps button, Buttons[2].
		if (PlayerPrefs.GetInt ("DogStepLock") == 0) {
			Prices [1].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("BublesLock") == 0) {
			Prices [2].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("GhostsLock") == 0) {
			Prices [3].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("InfiniteLock") == 0) {
			Prices [4].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("HippieLock") == 0) {
			Prices [5].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("WingsLock") == 0) {
			Prices [6].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DolphinsLock") == 0) {
			Prices [7].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SpaceShipLock") == 0) {
			Prices [8].gameObject.SetActive (false);
		}
		// From here the labels belong to the single-look styles: Prices[9] is Sun (Buttons[10])
		// through Prices[14] for PinkFlower (Buttons[15]).
		if (PlayerPrefs.GetInt ("SunLock") == 0) {
			Prices [9].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("MaskLock") == 0) {
			Prices [10].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DropsLock") == 0) {
			Prices [11].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DarkSkullLock") == 0) {
			Prices [12].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("WhiteSkullLock") == 0) {
			Prices [13].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("PinkFlowerLock") == 0) {
			Prices [14].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Rebuilds the shop UI from the flags on FacebookManager.Instance. Each true flag disables its
	/// style button, enables that style's colour changer, leaves exactly one swatch and preview of
	/// the style visible, and moves the check mark there. The blocks are independent ifs, not
	/// else-ifs, so every block whose flag is true runs, and the last one in source order keeps the
	/// check mark. For example, with TraceRed and WingsGreen both true, CheckMarks[0] is shown,
	/// then cleared, and CheckMarks[7] ends visible while both buttons stay disabled. With no flag
	/// true nothing changes.
	/// </summary>
	public void CheckInfo ()
	{
		// Blue on the single trail is the only gated case. Its colour changer becomes clickable
		// only when FacebookManager.Instance.FirstShopDone equals 1. Every other coloured block
		// enables its changer without a condition.
		if (FacebookManager.Instance.TraceBlue) {
			Buttons [0].gameObject.GetComponent <Image> ().raycastTarget = false;
			if (FacebookManager.Instance.FirstShopDone == 1) {
				Debug.Log ("se puso el raycast");
				ColorChanger [0].gameObject.GetComponent <Image> ().raycastTarget = true;
			}
			// Hides every swatch and preview of this style before showing the chosen index. This
			// way exactly one colour is visible even if scene defaults or an earlier ChangeColor
			// left another one active.
			for (int a = 0; a < OneTraceColors.Length; a++) {
				OneTraceColors [a].SetActive (false);
				OneTraceShow [a].SetActive (false);
			}
			OneTraceColors [0].SetActive (true);
			OneTraceShow [0].SetActive (true);

			// Hides all check marks, then shows index 0, the single trail's slot. Each block
			// repeats this clear-then-set, which is why only the last matching block's mark
			// survives.
			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [0].SetActive (true);
		}
		// Red uses colour index 1. The steps match Blue's, except that the colour changer is
		// enabled with no FirstShopDone condition.
		if (FacebookManager.Instance.TraceRed) {
			Buttons [0].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [0].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < OneTraceColors.Length; a++) {
				OneTraceColors [a].SetActive (false);
				OneTraceShow [a].SetActive (false);
			}
			OneTraceColors [1].SetActive (true);
			OneTraceShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [0].SetActive (true);
		}
		// Purple uses colour index 2. The button, changer and check mark stay at slot 0, because
		// the slot depends on the style, not the colour.
		if (FacebookManager.Instance.TracePurple) {
			Buttons [0].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [0].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < OneTraceColors.Length; a++) {
				OneTraceColors [a].SetActive (false);
				OneTraceShow [a].SetActive (false);
			}
			OneTraceColors [2].SetActive (true);
			OneTraceShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [0].SetActive (true);
		}
		// Green uses colour index 3. It shows OneTraceColors[3] and OneTraceShow[3] after hiding
		// the rest.
		if (FacebookManager.Instance.TraceGreen) {
			Buttons [0].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [0].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < OneTraceColors.Length; a++) {
				OneTraceColors [a].SetActive (false);
				OneTraceShow [a].SetActive (false);
			}
			OneTraceColors [3].SetActive (true);
			OneTraceShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [0].SetActive (true);
		}
		// Orange uses colour index 4, the highest colour index. This is why each *Colors and *Show
		// array needs at least five entries.
		if (FacebookManager.Instance.TraceOrange) {
			Buttons [0].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [0].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < OneTraceColors.Length; a++) {
				OneTraceColors [a].SetActive (false);
				OneTraceShow [a].SetActive (false);
			}
			OneTraceColors [4].SetActive (true);
			OneTraceShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [0].SetActive (true);
		}
		// The double trail uses slot 1 for Buttons, ColorChanger and CheckMarks, with the same
		// Blue-0 to Orange-4 colour indices. Its price is Prices[0] and its lock key is
		// DoubleTraceLock.
		if (FacebookManager.Instance.DoubleTraceBlue) {
			Buttons [1].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [1].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DoubleTraceColors.Length; a++) {
				DoubleTraceColors [a].SetActive (false);
				DoubleTraceShow [a].SetActive (false);
			}
			DoubleTraceColors [0].SetActive (true);
			DoubleTraceShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [1].SetActive (true);
		}
		// DoubleTraceRed shows index 1 of both double trail arrays. A maintainer adding a colour
		// must add a block here, a reset in ResetearSeleccion, a check in DoubleTraceGo and a step
		// in ChangeColor.
		if (FacebookManager.Instance.DoubleTraceRed) {
			Buttons [1].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [1].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DoubleTraceColors.Length; a++) {
				DoubleTraceColors [a].SetActive (false);
				DoubleTraceShow [a].SetActive (false);
			}
			DoubleTraceColors [1].SetActive (true);
			DoubleTraceShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [1].SetActive (true);
		}
		if (FacebookManager.Instance.DoubleTracePurple) {
			Buttons [1].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [1].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DoubleTraceColors.Length; a++) {
				DoubleTraceColors [a].SetActive (false);
				DoubleTraceShow [a].SetActive (false);
			}
			DoubleTraceColors [2].SetActive (true);
			DoubleTraceShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [1].SetActive (true);
		}
		if (FacebookManager.Instance.DoubleTraceGreen) {
			Buttons [1].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [1].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DoubleTraceColors.Length; a++) {
				DoubleTraceColors [a].SetActive (false);
				DoubleTraceShow [a].SetActive (false);
			}
			DoubleTraceColors [3].SetActive (true);
			DoubleTraceShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [1].SetActive (true);
		}
		if (FacebookManager.Instance.DoubleTraceOrange) {
			Buttons [1].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [1].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DoubleTraceColors.Length; a++) {
				DoubleTraceColors [a].SetActive (false);
				DoubleTraceShow [a].SetActive (false);
			}
			DoubleTraceColors [4].SetActive (true);
			DoubleTraceShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [1].SetActive (true);
		}
		// Dog steps use slot 2. The colour index follows the flag; for example, DogStepPurple
		// leaves only DogStepsColors[2] and DogStepsShow[2] active.
		if (FacebookManager.Instance.DogStepBlue) {
			Buttons [2].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [2].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DogStepsColors.Length; a++) {
				DogStepsColors [a].SetActive (false);
				DogStepsShow [a].SetActive (false);
			}
			DogStepsColors [0].SetActive (true);
			DogStepsShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [2].SetActive (true);
		}
		if (FacebookManager.Instance.DogStepRed) {
			Buttons [2].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [2].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DogStepsColors.Length; a++) {
				DogStepsColors [a].SetActive (false);
				DogStepsShow [a].SetActive (false);
			}
			DogStepsColors [1].SetActive (true);
			DogStepsShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [2].SetActive (true);
		}
		if (FacebookManager.Instance.DogStepPurple) {
			Buttons [2].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [2].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DogStepsColors.Length; a++) {
				DogStepsColors [a].SetActive (false);
				DogStepsShow [a].SetActive (false);
			}
			DogStepsColors [2].SetActive (true);
			DogStepsShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [2].SetActive (true);
		}
		if (FacebookManager.Instance.DogStepGreen) {
			Buttons [2].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [2].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DogStepsColors.Length; a++) {
				DogStepsColors [a].SetActive (false);
				DogStepsShow [a].SetActive (false);
			}
			DogStepsColors [3].SetActive (true);
			DogStepsShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [2].SetActive (true);
		}
		if (FacebookManager.Instance.DogStepOrange) {
			Buttons [2].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [2].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DogStepsColors.Length; a++) {
				DogStepsColors [a].SetActive (false);
				DogStepsShow [a].SetActive (false);
			}
			DogStepsColors [4].SetActive (true);
			DogStepsShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [2].SetActive (true);
		}
		// Bubbles use slot 3. The flags, arrays and PlayerPrefs keys all use the Bubles spelling.
		// PlayerPrefs matches keys by exact string, so a key renamed in one place alone no longer
		// reaches the value stored under the other.
		if (FacebookManager.Instance.BublesBlue) {
			Buttons [3].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [3].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < BublesColors.Length; a++) {
				BublesColors [a].SetActive (false);
				BublesShow [a].SetActive (false);
			}
			BublesColors [0].SetActive (true);
			BublesShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [3].SetActive (true);
		}
		if (FacebookManager.Instance.BublesRed) {
			Buttons [3].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [3].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < BublesColors.Length; a++) {
				BublesColors [a].SetActive (false);
				BublesShow [a].SetActive (false);
			}
			BublesColors [1].SetActive (true);
			BublesShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [3].SetActive (true);
		}
		if (FacebookManager.Instance.BublesPurple) {
			Buttons [3].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [3].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < BublesColors.Length; a++) {
				BublesColors [a].SetActive (false);
				BublesShow [a].SetActive (false);
			}
			BublesColors [2].SetActive (true);
			BublesShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [3].SetActive (true);
		}
		if (FacebookManager.Instance.BublesGreen) {
			Buttons [3].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [3].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < BublesColors.Length; a++) {
				BublesColors [a].SetActive (false);
				BublesShow [a].SetActive (false);
			}
			BublesColors [3].SetActive (true);
			BublesShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [3].SetActive (true);
		}
		if (FacebookManager.Instance.BublesOrange) {
			Buttons [3].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [3].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < BublesColors.Length; a++) {
				BublesColors [a].SetActive (false);
				BublesShow [a].SetActive (false);
			}
			BublesColors [4].SetActive (true);
			BublesShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [3].SetActive (true);
		}
		// Ghosts use slot 4 for Buttons, ColorChanger and CheckMarks; their price label is
		// Prices[3].
		if (FacebookManager.Instance.GhostsBlue) {
			Buttons [4].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [4].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < GhostsColors.Length; a++) {
				GhostsColors [a].SetActive (false);
				GhostsShow [a].SetActive (false);
			}
			GhostsColors [0].SetActive (true);
			GhostsShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [4].SetActive (true);
		}
		if (FacebookManager.Instance.GhostsRed) {
			Buttons [4].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [4].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < GhostsColors.Length; a++) {
				GhostsColors [a].SetActive (false);
				GhostsShow [a].SetActive (false);
			}
			GhostsColors [1].SetActive (true);
			GhostsShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [4].SetActive (true);
		}
		if (FacebookManager.Instance.GhostsPurple) {
			Buttons [4].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [4].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < GhostsColors.Length; a++) {
				GhostsColors [a].SetActive (false);
				GhostsShow [a].SetActive (false);
			}
			GhostsColors [2].SetActive (true);
			GhostsShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [4].SetActive (true);
		}
		if (FacebookManager.Instance.GhostsGreen) {
			Buttons [4].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [4].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < GhostsColors.Length; a++) {
				GhostsColors [a].SetActive (false);
				GhostsShow [a].SetActive (false);
			}
			GhostsColors [3].SetActive (true);
			GhostsShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [4].SetActive (true);
		}
		if (FacebookManager.Instance.GhostsOrange) {
			Buttons [4].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [4].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < GhostsColors.Length; a++) {
				GhostsColors [a].SetActive (false);
				GhostsShow [a].SetActive (false);
			}
			GhostsColors [4].SetActive (true);
			GhostsShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [4].SetActive (true);
		}
		// Infinite uses slot 5; its price label is Prices[4] and its lock key is InfiniteLock.
		if (FacebookManager.Instance.InfiniteBlue) {
			Buttons [5].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [5].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < InfiniteColors.Length; a++) {
				InfiniteColors [a].SetActive (false);
				InfiniteShow [a].SetActive (false);
			}
			InfiniteColors [0].SetActive (true);
			InfiniteShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [5].SetActive (true);
		}
		if (FacebookManager.Instance.InfiniteRed) {
			Buttons [5].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [5].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < InfiniteColors.Length; a++) {
				InfiniteColors [a].SetActive (false);
				InfiniteShow [a].SetActive (false);
			}
			InfiniteColors [1].SetActive (true);
			InfiniteShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [5].SetActive (true);
		}
		if (FacebookManager.Instance.InfinitePurple) {
			Buttons [5].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [5].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < InfiniteColors.Length; a++) {
				InfiniteColors [a].SetActive (false);
				InfiniteShow [a].SetActive (false);
			}
			InfiniteColors [2].SetActive (true);
			InfiniteShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [5].SetActive (true);
		}
		if (FacebookManager.Instance.InfiniteGreen) {
			Buttons [5].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [5].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < InfiniteColors.Length; a++) {
				InfiniteColors [a].SetActive (false);
				InfiniteShow [a].SetActive (false);
			}
			InfiniteColors [3].SetActive (true);
			InfiniteShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [5].SetActive (true);
		}
		if (FacebookManager.Instance.InfiniteOrange) {
			Buttons [5].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [5].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < InfiniteColors.Length; a++) {
				InfiniteColors [a].SetActive (false);
				InfiniteShow [a].SetActive (false);
			}
			InfiniteColors [4].SetActive (true);
			InfiniteShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [5].SetActive (true);
		}
		// Hippie uses slot 6; its price label is Prices[5].
		if (FacebookManager.Instance.HippieBlue) {
			Buttons [6].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [6].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < HippieColors.Length; a++) {
				HippieColors [a].SetActive (false);
				HippieShow [a].SetActive (false);
			}
			HippieColors [0].SetActive (true);
			HippieShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [6].SetActive (true);
		}
		if (FacebookManager.Instance.HippieRed) {
			Buttons [6].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [6].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < HippieColors.Length; a++) {
				HippieColors [a].SetActive (false);
				HippieShow [a].SetActive (false);
			}
			HippieColors [1].SetActive (true);
			HippieShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [6].SetActive (true);
		}
		if (FacebookManager.Instance.HippiePurple) {
			Buttons [6].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [6].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < HippieColors.Length; a++) {
				HippieColors [a].SetActive (false);
				HippieShow [a].SetActive (false);
			}
			HippieColors [2].SetActive (true);
			HippieShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [6].SetActive (true);
		}
		if (FacebookManager.Instance.HippieGreen) {
			Buttons [6].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [6].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < HippieColors.Length; a++) {
				HippieColors [a].SetActive (false);
				HippieShow [a].SetActive (false);
			}
			HippieColors [3].SetActive (true);
			HippieShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [6].SetActive (true);
		}
		if (FacebookManager.Instance.HippieOrange) {
			Buttons [6].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [6].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < HippieColors.Length; a++) {
				HippieColors [a].SetActive (false);
				HippieShow [a].SetActive (false);
			}
			HippieColors [4].SetActive (true);
			HippieShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [6].SetActive (true);
		}
		// Wings use slot 7. For example, WingsOrange disables Buttons[7], enables ColorChanger[7],
		// shows WingsColors[4] and WingsShow[4], and leaves only CheckMarks[7] visible.
		if (FacebookManager.Instance.WingsBlue) {
			Buttons [7].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [7].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < WingsColors.Length; a++) {
				WingsColors [a].SetActive (false);
				WingsShow [a].SetActive (false);
			}
			WingsColors [0].SetActive (true);
			WingsShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [7].SetActive (true);
		}
		if (FacebookManager.Instance.WingsRed) {
			Buttons [7].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [7].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < WingsColors.Length; a++) {
				WingsColors [a].SetActive (false);
				WingsShow [a].SetActive (false);
			}
			WingsColors [1].SetActive (true);
			WingsShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [7].SetActive (true);
		}
		if (FacebookManager.Instance.WingsPurple) {
			Buttons [7].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [7].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < WingsColors.Length; a++) {
				WingsColors [a].SetActive (false);
				WingsShow [a].SetActive (false);
			}
			WingsColors [2].SetActive (true);
			WingsShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [7].SetActive (true);
		}
		if (FacebookManager.Instance.WingsGreen) {
			Buttons [7].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [7].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < WingsColors.Length; a++) {
				WingsColors [a].SetActive (false);
				WingsShow [a].SetActive (false);
			}
			WingsColors [3].SetActive (true);
			WingsShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [7].SetActive (true);
		}
		if (FacebookManager.Instance.WingsOrange) {
			Buttons [7].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [7].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < WingsColors.Length; a++) {
				WingsColors [a].SetActive (false);
				WingsShow [a].SetActive (false);
			}
			WingsColors [4].SetActive (true);
			WingsShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [7].SetActive (true);
		}
		// Dolphins use slot 8; their price label is Prices[7].
		if (FacebookManager.Instance.DolphinsBlue) {
			Buttons [8].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [8].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DolphinsColors.Length; a++) {
				DolphinsColors [a].SetActive (false);
				DolphinsShow [a].SetActive (false);
			}
			DolphinsColors [0].SetActive (true);
			DolphinsShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [8].SetActive (true);
		}
		if (FacebookManager.Instance.DolphinsRed) {
			Buttons [8].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [8].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DolphinsColors.Length; a++) {
				DolphinsColors [a].SetActive (false);
				DolphinsShow [a].SetActive (false);
			}
			DolphinsColors [1].SetActive (true);
			DolphinsShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [8].SetActive (true);
		}
		if (FacebookManager.Instance.DolphinsPurple) {
			Buttons [8].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [8].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DolphinsColors.Length; a++) {
				DolphinsColors [a].SetActive (false);
				DolphinsShow [a].SetActive (false);
			}
			DolphinsColors [2].SetActive (true);
			DolphinsShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [8].SetActive (true);
		}
		if (FacebookManager.Instance.DolphinsGreen) {
			Buttons [8].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [8].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DolphinsColors.Length; a++) {
				DolphinsColors [a].SetActive (false);
				DolphinsShow [a].SetActive (false);
			}
			DolphinsColors [3].SetActive (true);
			DolphinsShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [8].SetActive (true);
		}
		if (FacebookManager.Instance.DolphinsOrange) {
			Buttons [8].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [8].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < DolphinsColors.Length; a++) {
				DolphinsColors [a].SetActive (false);
				DolphinsShow [a].SetActive (false);
			}
			DolphinsColors [4].SetActive (true);
			DolphinsShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [8].SetActive (true);
		}
		// SpaceShip uses slot 9. It is the last coloured style, so ColorChanger needs at least ten
		// entries.
		if (FacebookManager.Instance.SpaceShipBlue) {
			Buttons [9].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [9].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < SpaceShipColors.Length; a++) {
				SpaceShipColors [a].SetActive (false);
				SpaceShipShow [a].SetActive (false);
			}
			SpaceShipColors [0].SetActive (true);
			SpaceShipShow [0].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [9].SetActive (true);
		}
		if (FacebookManager.Instance.SpaceShipRed) {
			Buttons [9].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [9].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < SpaceShipColors.Length; a++) {
				SpaceShipColors [a].SetActive (false);
				SpaceShipShow [a].SetActive (false);
			}
			SpaceShipColors [1].SetActive (true);
			SpaceShipShow [1].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [9].SetActive (true);
		}
		if (FacebookManager.Instance.SpaceShipPurple) {
			Buttons [9].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [9].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < SpaceShipColors.Length; a++) {
				SpaceShipColors [a].SetActive (false);
				SpaceShipShow [a].SetActive (false);
			}
			SpaceShipColors [2].SetActive (true);
			SpaceShipShow [2].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [9].SetActive (true);
		}
		if (FacebookManager.Instance.SpaceShipGreen) {
			Buttons [9].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [9].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < SpaceShipColors.Length; a++) {
				SpaceShipColors [a].SetActive (false);
				SpaceShipShow [a].SetActive (false);
			}
			SpaceShipColors [3].SetActive (true);
			SpaceShipShow [3].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [9].SetActive (true);
		}
		if (FacebookManager.Instance.SpaceShipOrange) {
			Buttons [9].gameObject.GetComponent <Image> ().raycastTarget = false;
			ColorChanger [9].gameObject.GetComponent <Image> ().raycastTarget = true;
			for (int a = 0; a < SpaceShipColors.Length; a++) {
				SpaceShipColors [a].SetActive (false);
				SpaceShipShow [a].SetActive (false);
			}
			SpaceShipColors [4].SetActive (true);
			SpaceShipShow [4].SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [9].SetActive (true);
		}
		// The single-look styles take slots 10 to 15 in Buttons and CheckMarks. They have no
		// colour array and no ColorChanger entry, so only the button, the preview object and the
		// check mark change. This block switches its preview on but switches no other style's
		// preview off.
		if (FacebookManager.Instance.Trace_Sun) {
			Buttons [10].gameObject.GetComponent <Image> ().raycastTarget = false;
			SunShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [10].SetActive (true);
		}
		// Mask uses slot 11 and MaskShow.
		if (FacebookManager.Instance.Trace_Mask) {
			Buttons [11].gameObject.GetComponent <Image> ().raycastTarget = false;
			MaskShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [11].SetActive (true);
		}
		// Drops use slot 12 and DropsShow.
		if (FacebookManager.Instance.Trace_Drops) {
			Buttons [12].gameObject.GetComponent <Image> ().raycastTarget = false;
			DropsShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [12].SetActive (true);
		}
		// DarkSkull uses slot 13 and DarkSkullShow.
		if (FacebookManager.Instance.Trace_DarkSkull) {
			Buttons [13].gameObject.GetComponent <Image> ().raycastTarget = false;
			DarkSkullShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [13].SetActive (true);
		}
		// WhiteSkull uses slot 14 and WhiteSkullShow.
		if (FacebookManager.Instance.Trace_WhiteSkull) {
			Buttons [14].gameObject.GetComponent <Image> ().raycastTarget = false;
			WhiteSkullShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [14].SetActive (true);
		}
		// PinkFlower uses slot 15, the highest index. This is why Buttons and CheckMarks need at
		// least 16 entries.
		if (FacebookManager.Instance.Trace_PinkFlower) {
			Buttons [15].gameObject.GetComponent <Image> ().raycastTarget = false;
			PinkFlowerShow.SetActive (true);

			for (int a = 0; a < CheckMarks.Length; a++) {
				CheckMarks[a].SetActive (false);
			}
			CheckMarks [15].SetActive (true);
		}
	}

	/// <summary>
	/// Clears the whole selection before a new one is written: every button clickable, every colour
	/// changer blocked, every selection flag false and every selection key set to 0. All of this
	/// runs before the only yield. Unity runs a started coroutine synchronously up to its first
	/// yield, so when StartCoroutine returns inside a *Go method the reset is already done. The
	/// flags set right after it therefore survive.
	/// </summary>
	IEnumerator ResetearSeleccion ()
	{
		// Restores the same baseline as Start, so CheckInfo only has to disable the newly selected
		// button.
		for (int a = 0; a < Buttons.Length; a++) {
			Buttons [a].gameObject.GetComponent <Image> ().raycastTarget = true;
		}
		// Blocks every colour changer; CheckInfo then unblocks only the changer of the style just
		// selected.
		for (int a = 0; a < ColorChanger.Length; a++) {
			ColorChanger [a].gameObject.GetComponent <Image> ().raycastTarget = false;
		}

		// Clears the flags of every style, single-look ones included. After this, only the flags
		// the caller sets next are true, which is what CheckInfo needs to show a single selection.
		FacebookManager.Instance.TraceBlue = false;
		FacebookManager.Instance.TraceRed = false;
		FacebookManager.Instance.TracePurple = false;
		FacebookManager.Instance.TraceGreen = false;
		FacebookManager.Instance.TraceOrange = false;
		FacebookManager.Instance.DoubleTraceBlue = false;
		FacebookManager.Instance.DoubleTraceRed = false;
		FacebookManager.Instance.DoubleTracePurple = false;
		FacebookManager.Instance.DoubleTraceGreen = false;
		FacebookManager.Instance.DoubleTraceOrange = false;
		FacebookManager.Instance.DogStepBlue = false;
		FacebookManager.Instance.DogStepRed = false;
		FacebookManager.Instance.DogStepPurple = false;
		FacebookManager.Instance.DogStepGreen = false;
		FacebookManager.Instance.DogStepOrange = false;
		FacebookManager.Instance.Trace_DarkSkull = false;
		FacebookManager.Instance.Trace_WhiteSkull = false;
		FacebookManager.Instance.BublesBlue = false;
		FacebookManager.Instance.BublesRed = false;
		FacebookManager.Instance.BublesPurple = false;
		FacebookManager.Instance.BublesGreen = false;
		FacebookManager.Instance.BublesOrange = false;
		FacebookManager.Instance.GhostsBlue = false;
		FacebookManager.Instance.GhostsRed = false;
		FacebookManager.Instance.GhostsPurple = false;
		FacebookManager.Instance.GhostsGreen = false;
		FacebookManager.Instance.GhostsOrange = false;
		FacebookManager.Instance.InfiniteBlue = false;
		FacebookManager.Instance.InfiniteRed = false;
		FacebookManager.Instance.InfinitePurple = false;
		FacebookManager.Instance.InfiniteGreen = false;
		FacebookManager.Instance.InfiniteOrange = false;
		FacebookManager.Instance.HippieBlue = false;
		FacebookManager.Instance.HippieRed = false;
		FacebookManager.Instance.HippiePurple = false;
		FacebookManager.Instance.HippieGreen = false;
		FacebookManager.Instance.HippieOrange = false;
		FacebookManager.Instance.WingsBlue = false;
		FacebookManager.Instance.WingsRed = false;
		FacebookManager.Instance.WingsPurple = false;
		FacebookManager.Instance.WingsGreen = false;
		FacebookManager.Instance.WingsOrange = false;
		FacebookManager.Instance.DolphinsBlue = false;
		FacebookManager.Instance.DolphinsRed = false;
		FacebookManager.Instance.DolphinsPurple = false;
		FacebookManager.Instance.DolphinsGreen = false;
		FacebookManager.Instance.DolphinsOrange = false;
		FacebookManager.Instance.SpaceShipBlue = false;
		FacebookManager.Instance.SpaceShipRed = false;
		FacebookManager.Instance.SpaceShipPurple = false;
		FacebookManager.Instance.SpaceShipGreen = false;
		FacebookManager.Instance.SpaceShipOrange = false;
		FacebookManager.Instance.Trace_Sun = false;
		FacebookManager.Instance.Trace_Drops = false;
		FacebookManager.Instance.Trace_Mask = false;
		FacebookManager.Instance.Trace_PinkFlower = false;

		// Some keys differ from their flags: the single trail's flags are TraceBlue and so on, but
		// its keys are OneTraceBlue and so on. A new style or colour needs both a flag reset above
		// and a key reset here, otherwise an old value outlives the next selection.
		PlayerPrefs.SetInt ("OneTraceBlue", 0);
		PlayerPrefs.SetInt ("OneTraceRed", 0);
		PlayerPrefs.SetInt ("OneTracePurple", 0);
		PlayerPrefs.SetInt ("OneTraceGreen", 0);
		PlayerPrefs.SetInt ("OneTraceOrange", 0);
		PlayerPrefs.SetInt ("DoubleTraceBlue", 0);
		PlayerPrefs.SetInt ("DoubleTraceRed", 0);
		PlayerPrefs.SetInt ("DoubleTracePurple", 0);
		PlayerPrefs.SetInt ("DoubleTraceGreen", 0);
		PlayerPrefs.SetInt ("DoubleTraceOrange", 0);
		PlayerPrefs.SetInt ("DogStepBlue", 0);
		PlayerPrefs.SetInt ("DogStepRed", 0);
		PlayerPrefs.SetInt ("DogStepPurple", 0);
		PlayerPrefs.SetInt ("DogStepGreen", 0);
		PlayerPrefs.SetInt ("DogStepOrange", 0);
		PlayerPrefs.SetInt ("BublesBlue", 0);
		PlayerPrefs.SetInt ("BublesRed", 0);
		PlayerPrefs.SetInt ("BublesPurple", 0);
		PlayerPrefs.SetInt ("BublesGreen", 0);
		PlayerPrefs.SetInt ("BublesOrange", 0);
		PlayerPrefs.SetInt ("GhostsBlue", 0);
		PlayerPrefs.SetInt ("GhostsRed", 0);
		PlayerPrefs.SetInt ("GhostsPurple", 0);
		PlayerPrefs.SetInt ("GhostsGreen", 0);
		PlayerPrefs.SetInt ("GhostsOrange", 0);
		PlayerPrefs.SetInt ("InfiniteBlue", 0);
		PlayerPrefs.SetInt ("InfiniteRed", 0);
		PlayerPrefs.SetInt ("InfinitePurple", 0);
		PlayerPrefs.SetInt ("InfiniteGreen", 0);
		PlayerPrefs.SetInt ("InfiniteOrange", 0);
		PlayerPrefs.SetInt ("HippieBlue", 0);
		PlayerPrefs.SetInt ("HippieRed", 0);
		PlayerPrefs.SetInt ("HippiePurple", 0);
		PlayerPrefs.SetInt ("HippieGreen", 0);
		PlayerPrefs.SetInt ("HippieOrange", 0);
		PlayerPrefs.SetInt ("WingsBlue", 0);
		PlayerPrefs.SetInt ("WingsRed", 0);
		PlayerPrefs.SetInt ("WingsPurple", 0);
		PlayerPrefs.SetInt ("WingsGreen", 0);
		PlayerPrefs.SetInt ("WingsOrange", 0);
		PlayerPrefs.SetInt ("DolphinsBlue", 0);
		PlayerPrefs.SetInt ("DolphinsRed", 0);
		PlayerPrefs.SetInt ("DolphinsPurple", 0);
		PlayerPrefs.SetInt ("DolphinsGreen", 0);
		PlayerPrefs.SetInt ("DolphinsOrange", 0);
		PlayerPrefs.SetInt ("SpaceShipBlue", 0);
		PlayerPrefs.SetInt ("SpaceShipRed", 0);
		PlayerPrefs.SetInt ("SpaceShipPurple", 0);
		PlayerPrefs.SetInt ("SpaceShipGreen", 0);
		PlayerPrefs.SetInt ("SpaceShipOrange", 0);
		PlayerPrefs.SetInt ("Trace_Sun", 0);
		PlayerPrefs.SetInt ("Trace_Mask", 0);
		PlayerPrefs.SetInt ("Trace_Drops", 0);
		PlayerPrefs.SetInt ("Trace_DarkSkull", 0);
		PlayerPrefs.SetInt ("Trace_WhiteSkull", 0);
		PlayerPrefs.SetInt ("Trace_PinkFlower", 0);

		Debug.Log ("acabo de resetear botones");
		// The single yield only makes this method an iterator that StartCoroutine accepts; no work
		// follows it.
		yield return null;
	}

	/// <summary>
	/// Handler for the single trail button. Unlike every other style it has no lock check, so it
	/// can always be selected. It sets FacebookManager.Instance.PlayClick and starts OneTraceGo.
	/// </summary>
	public void OneTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		StartCoroutine (OneTraceGo ());
	}
	/// <summary>
	/// Applies the single trail as the new selection. The colour is not passed in; it comes from
	/// whichever OneTraceColors object is active, which is the colour CheckInfo or ChangeColor last
	/// left visible. For example, if OneTraceColors[3] is active, TraceGreen becomes true and
	/// OneTraceGreen is saved as 1.
	/// </summary>
	IEnumerator OneTraceGo ()
	{
		// Must come first. It clears every flag and key and finishes before returning, so the
		// assignments below are not undone.
		StartCoroutine (ResetearSeleccion ());
		Debug.Log ("se sigue despues de resetear botones");
		// The checks are independent. If more than one swatch is active, each matching flag and
		// key is set. If none is active, no flag is set and CheckInfo leaves every button
		// clickable.
		if (OneTraceColors [0].activeSelf) {
			FacebookManager.Instance.TraceBlue = true;
			PlayerPrefs.SetInt ("OneTraceBlue", 1);
		}
		if (OneTraceColors [1].activeSelf) {
			FacebookManager.Instance.TraceRed = true;
			PlayerPrefs.SetInt ("OneTraceRed", 1);
		}
		if (OneTraceColors [2].activeSelf) {
			FacebookManager.Instance.TracePurple = true;
			PlayerPrefs.SetInt ("OneTracePurple", 1);
		}
		if (OneTraceColors [3].activeSelf) {
			FacebookManager.Instance.TraceGreen = true;
			PlayerPrefs.SetInt ("OneTraceGreen", 1);
		}
		if (OneTraceColors [4].activeSelf) {
			FacebookManager.Instance.TraceOrange = true;
			PlayerPrefs.SetInt ("OneTraceOrange", 1);
		}
		// Refreshes the UI from the flags just written. Without this call the chosen button would
		// stay clickable and the check mark would not move.
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Handler for the double trail button, gated by the DoubleTraceLock key. A value of 1 calls
	/// PressDoubleTrace on ControladorJuego.Instance when JuegoEnabled is true and on
	/// Main_Menu.Instance when MainMenuEnabled is true, or on both if both are true. A value of 0,
	/// including a key never written, selects the style. Any other stored value only sets
	/// PlayClick.
	/// </summary>
	public void DoubleTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		// In the locked branch, neither the selection nor the UI here changes; what happens next
		// depends on the Press method called.
		if (PlayerPrefs.GetInt ("DoubleTraceLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressDoubleTrace ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressDoubleTrace ();
			}

		} else if (PlayerPrefs.GetInt ("DoubleTraceLock") == 0) {
			// Unlocked path: the selection goes through the coroutine so that the reset runs
			// before the new flags are written.
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (DoubleTraceGo ());
		}
	}
	/// <summary>
	/// Same pattern as OneTraceGo for the double trail: reset, set the flag and key of the active
	/// DoubleTraceColors entry, then refresh with CheckInfo. Here each key has the same name as its
	/// flag, for example DoubleTraceOrange.
	/// </summary>
	IEnumerator DoubleTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		// DoubleTraceColors[0] is Blue, matching the index CheckInfo shows for DoubleTraceBlue.
		// Keeping these positions aligned is what makes the active swatch map back to the right
		// flag.
		if (DoubleTraceColors [0].activeSelf) {
			FacebookManager.Instance.DoubleTraceBlue = true;
			PlayerPrefs.SetInt ("DoubleTraceBlue", 1);
		}
		if (DoubleTraceColors [1].activeSelf) {
			FacebookManager.Instance.DoubleTraceRed = true;
			PlayerPrefs.SetInt ("DoubleTraceRed", 1);
		}
		if (DoubleTraceColors [2].activeSelf) {
			FacebookManager.Instance.DoubleTracePurple = true;
			PlayerPrefs.SetInt ("DoubleTracePurple", 1);
		}
		if (DoubleTraceColors [3].activeSelf) {
			FacebookManager.Instance.DoubleTraceGreen = true;
			PlayerPrefs.SetInt ("DoubleTraceGreen", 1);
		}
		if (DoubleTraceColors [4].activeSelf) {
			FacebookManager.Instance.DoubleTraceOrange = true;
			PlayerPrefs.SetInt ("DoubleTraceOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// The lock key is DogStepLock, the arrays are named DogSteps, and the call is PressDogSteps.
	/// When neither JuegoEnabled nor MainMenuEnabled is true, a locked press only sets PlayClick.
	/// </summary>
	public void DogStepsTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("DogStepLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressDogSteps ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressDogSteps ();
			}

		} else if (PlayerPrefs.GetInt ("DogStepLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (DogStepsTraceGo ());
		}
	}
	/// <summary>
	/// Example: if DogStepsColors[1] is active, DogStepRed and the DogStepRed key become 1.
	/// CheckInfo then disables Buttons[2], enables ColorChanger[2] and shows CheckMarks[2].
	/// </summary>
	IEnumerator DogStepsTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (DogStepsColors [0].activeSelf) {
			FacebookManager.Instance.DogStepBlue = true;
			PlayerPrefs.SetInt ("DogStepBlue", 1);
		}
		if (DogStepsColors [1].activeSelf) {
			FacebookManager.Instance.DogStepRed = true;
			PlayerPrefs.SetInt ("DogStepRed", 1);
		}
		if (DogStepsColors [2].activeSelf) {
			FacebookManager.Instance.DogStepPurple = true;
			PlayerPrefs.SetInt ("DogStepPurple", 1);
		}
		if (DogStepsColors [3].activeSelf) {
			FacebookManager.Instance.DogStepGreen = true;
			PlayerPrefs.SetInt ("DogStepGreen", 1);
		}
		if (DogStepsColors [4].activeSelf) {
			FacebookManager.Instance.DogStepOrange = true;
			PlayerPrefs.SetInt ("DogStepOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Same lock gate with the BublesLock key, calling PressBubles on the game or main menu side.
	/// </summary>
	public void BublesTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("BublesLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressBubles ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressBubles ();
			}

		} else if (PlayerPrefs.GetInt ("BublesLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (BublesTraceGo ());
		}
	}
	/// <summary>
	/// Selects bubbles from the active BublesColors entry. If BublesColors[4] is active,
	/// BublesOrange and its key are set, and CheckInfo then handles slot 3 with colour index 4.
	/// </summary>
	IEnumerator BublesTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (BublesColors [0].activeSelf) {
			FacebookManager.Instance.BublesBlue = true;
			PlayerPrefs.SetInt ("BublesBlue", 1);
		}
		if (BublesColors [1].activeSelf) {
			FacebookManager.Instance.BublesRed = true;
			PlayerPrefs.SetInt ("BublesRed", 1);
		}
		if (BublesColors [2].activeSelf) {
			FacebookManager.Instance.BublesPurple = true;
			PlayerPrefs.SetInt ("BublesPurple", 1);
		}
		if (BublesColors [3].activeSelf) {
			FacebookManager.Instance.BublesGreen = true;
			PlayerPrefs.SetInt ("BublesGreen", 1);
		}
		if (BublesColors [4].activeSelf) {
			FacebookManager.Instance.BublesOrange = true;
			PlayerPrefs.SetInt ("BublesOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Ghosts handler, gated by GhostsLock. A locked press calls PressGhosts on whichever side is
	/// enabled.
	/// </summary>
	public void GhostsTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("GhostsLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressGhosts ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressGhosts ();
			}

		} else if (PlayerPrefs.GetInt ("GhostsLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (GhostsTraceGo ());
		}
	}
	/// <summary>
	/// Selects ghosts from the active GhostsColors entry. CheckInfo then disables Buttons[4] and
	/// moves the check mark to CheckMarks[4].
	/// </summary>
	IEnumerator GhostsTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (GhostsColors [0].activeSelf) {
			FacebookManager.Instance.GhostsBlue = true;
			PlayerPrefs.SetInt ("GhostsBlue", 1);
		}
		if (GhostsColors [1].activeSelf) {
			FacebookManager.Instance.GhostsRed = true;
			PlayerPrefs.SetInt ("GhostsRed", 1);
		}
		if (GhostsColors [2].activeSelf) {
			FacebookManager.Instance.GhostsPurple = true;
			PlayerPrefs.SetInt ("GhostsPurple", 1);
		}
		if (GhostsColors [3].activeSelf) {
			FacebookManager.Instance.GhostsGreen = true;
			PlayerPrefs.SetInt ("GhostsGreen", 1);
		}
		if (GhostsColors [4].activeSelf) {
			FacebookManager.Instance.GhostsOrange = true;
			PlayerPrefs.SetInt ("GhostsOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Infinite handler, gated by InfiniteLock. A locked press calls PressInfinite on whichever
	/// side is enabled.
	/// </summary>
	public void InfiniteTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("InfiniteLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressInfinite ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressInfinite ();
			}

		} else if (PlayerPrefs.GetInt ("InfiniteLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (InfiniteTraceGo ());
		}
	}
	/// <summary>
	/// Selects infinite from the active InfiniteColors entry. For example, index 2 active gives
	/// InfinitePurple and the InfinitePurple key equal to 1.
	/// </summary>
	IEnumerator InfiniteTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (InfiniteColors [0].activeSelf) {
			FacebookManager.Instance.InfiniteBlue = true;
			PlayerPrefs.SetInt ("InfiniteBlue", 1);
		}
		if (InfiniteColors [1].activeSelf) {
			FacebookManager.Instance.InfiniteRed = true;
			PlayerPrefs.SetInt ("InfiniteRed", 1);
		}
		if (InfiniteColors [2].activeSelf) {
			FacebookManager.Instance.InfinitePurple = true;
			PlayerPrefs.SetInt ("InfinitePurple", 1);
		}
		if (InfiniteColors [3].activeSelf) {
			FacebookManager.Instance.InfiniteGreen = true;
			PlayerPrefs.SetInt ("InfiniteGreen", 1);
		}
		if (InfiniteColors [4].activeSelf) {
			FacebookManager.Instance.InfiniteOrange = true;
			PlayerPrefs.SetInt ("InfiniteOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Hippie handler, gated by HippieLock. A locked press calls PressHippie on whichever side is
	/// enabled.
	/// </summary>
	public void HippieTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("HippieLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressHippie ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressHippie ();
			}

		} else if (PlayerPrefs.GetInt ("HippieLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (HippieTraceGo ());
		}
	}
	/// <summary>
	/// Selects hippie from the active HippieColors entry. CheckInfo then works on slot 6.
	/// </summary>
	IEnumerator HippieTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (HippieColors [0].activeSelf) {
			FacebookManager.Instance.HippieBlue = true;
			PlayerPrefs.SetInt ("HippieBlue", 1);
		}
		if (HippieColors [1].activeSelf) {
			FacebookManager.Instance.HippieRed = true;
			PlayerPrefs.SetInt ("HippieRed", 1);
		}
		if (HippieColors [2].activeSelf) {
			FacebookManager.Instance.HippiePurple = true;
			PlayerPrefs.SetInt ("HippiePurple", 1);
		}
		if (HippieColors [3].activeSelf) {
			FacebookManager.Instance.HippieGreen = true;
			PlayerPrefs.SetInt ("HippieGreen", 1);
		}
		if (HippieColors [4].activeSelf) {
			FacebookManager.Instance.HippieOrange = true;
			PlayerPrefs.SetInt ("HippieOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Wings handler, gated by WingsLock. A locked press calls PressWings on whichever side is
	/// enabled.
	/// </summary>
	public void WingsTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("WingsLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressWings ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressWings ();
			}

		} else if (PlayerPrefs.GetInt ("WingsLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (WingsTraceGo ());
		}
	}
	/// <summary>
	/// Selects wings from the active WingsColors entry. CheckInfo then disables Buttons[7] and
	/// enables ColorChanger[7].
	/// </summary>
	IEnumerator WingsTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (WingsColors [0].activeSelf) {
			FacebookManager.Instance.WingsBlue = true;
			PlayerPrefs.SetInt ("WingsBlue", 1);
		}
		if (WingsColors [1].activeSelf) {
			FacebookManager.Instance.WingsRed = true;
			PlayerPrefs.SetInt ("WingsRed", 1);
		}
		if (WingsColors [2].activeSelf) {
			FacebookManager.Instance.WingsPurple = true;
			PlayerPrefs.SetInt ("WingsPurple", 1);
		}
		if (WingsColors [3].activeSelf) {
			FacebookManager.Instance.WingsGreen = true;
			PlayerPrefs.SetInt ("WingsGreen", 1);
		}
		if (WingsColors [4].activeSelf) {
			FacebookManager.Instance.WingsOrange = true;
			PlayerPrefs.SetInt ("WingsOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Dolphins handler, gated by DolphinsLock. A locked press calls PressDolphins on whichever
	/// side is enabled.
	/// </summary>
	public void DolphinsTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("DolphinsLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressDolphins ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressDolphins ();
			}

		} else if (PlayerPrefs.GetInt ("DolphinsLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (DolphinsTraceGo ());
		}
	}
	/// <summary>
	/// Selects dolphins from the active DolphinsColors entry. CheckInfo then works on slot 8.
	/// </summary>
	IEnumerator DolphinsTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (DolphinsColors [0].activeSelf) {
			FacebookManager.Instance.DolphinsBlue = true;
			PlayerPrefs.SetInt ("DolphinsBlue", 1);
		}
		if (DolphinsColors [1].activeSelf) {
			FacebookManager.Instance.DolphinsRed = true;
			PlayerPrefs.SetInt ("DolphinsRed", 1);
		}
		if (DolphinsColors [2].activeSelf) {
			FacebookManager.Instance.DolphinsPurple = true;
			PlayerPrefs.SetInt ("DolphinsPurple", 1);
		}
		if (DolphinsColors [3].activeSelf) {
			FacebookManager.Instance.DolphinsGreen = true;
			PlayerPrefs.SetInt ("DolphinsGreen", 1);
		}
		if (DolphinsColors [4].activeSelf) {
			FacebookManager.Instance.DolphinsOrange = true;
			PlayerPrefs.SetInt ("DolphinsOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// SpaceShip handler, gated by SpaceShipLock. A locked press calls PressSpaceShip on whichever
	/// side is enabled.
	/// </summary>
	public void SpaceShipTrace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("SpaceShipLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressSpaceShip ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressSpaceShip ();
			}

		} else if (PlayerPrefs.GetInt ("SpaceShipLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (SpaceShipTraceGo ());
		}
	}
	/// <summary>
	/// Selects the spaceship from the active SpaceShipColors entry. CheckInfo then works on slot 9,
	/// the last coloured slot.
	/// </summary>
	IEnumerator SpaceShipTraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		if (SpaceShipColors [0].activeSelf) {
			FacebookManager.Instance.SpaceShipBlue = true;
			PlayerPrefs.SetInt ("SpaceShipBlue", 1);
		}
		if (SpaceShipColors [1].activeSelf) {
			FacebookManager.Instance.SpaceShipRed = true;
			PlayerPrefs.SetInt ("SpaceShipRed", 1);
		}
		if (SpaceShipColors [2].activeSelf) {
			FacebookManager.Instance.SpaceShipPurple = true;
			PlayerPrefs.SetInt ("SpaceShipPurple", 1);
		}
		if (SpaceShipColors [3].activeSelf) {
			FacebookManager.Instance.SpaceShipGreen = true;
			PlayerPrefs.SetInt ("SpaceShipGreen", 1);
		}
		if (SpaceShipColors [4].activeSelf) {
			FacebookManager.Instance.SpaceShipOrange = true;
			PlayerPrefs.SetInt ("SpaceShipOrange", 1);
		}
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// The single-look handlers start here. They use the same lock gate, with key SunLock for this
	/// one. Selecting them needs no colour lookup, because each style has exactly one look.
	/// </summary>
	public void Sun_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("SunLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressSun ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressSun ();
			}

		} else if (PlayerPrefs.GetInt ("SunLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (Sun_TraceGo ());
		}
	}
	/// <summary>
	/// After the reset this writes the one Sun flag and key. CheckInfo then disables Buttons[10],
	/// activates SunShow and shows CheckMarks[10]. No colour changer is enabled, so ChangeColor has
	/// nothing to step while Sun is selected.
	/// </summary>
	IEnumerator Sun_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_Sun = true;
		PlayerPrefs.SetInt ("Trace_Sun", 1);
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Mask handler, gated by MaskLock. A locked press calls PressMask.
	/// </summary>
	public void Mask_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("MaskLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressMask ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressMask ();
			}

		} else if (PlayerPrefs.GetInt ("MaskLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (Mask_TraceGo ());
		}
	}
	/// <summary>
	/// Sets Trace_Mask and its key after the reset. CheckInfo then uses slot 11 and MaskShow.
	/// </summary>
	IEnumerator Mask_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_Mask = true;
		PlayerPrefs.SetInt ("Trace_Mask", 1);
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Drops handler, gated by DropsLock. A locked press calls PressDrops.
	/// </summary>
	public void Drops_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("DropsLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressDrops ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressDrops ();
			}

		} else if (PlayerPrefs.GetInt ("DropsLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (Drops_TraceGo ());
		}
	}
	/// <summary>
	/// Sets Trace_Drops and its key after the reset. CheckInfo then uses slot 12 and DropsShow.
	/// </summary>
	IEnumerator Drops_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_Drops = true;
		PlayerPrefs.SetInt ("Trace_Drops", 1);
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// DarkSkull handler, gated by DarkSkullLock. A locked press calls PressDarkSkull.
	/// </summary>
	public void DarkSkull_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("DarkSkullLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressDarkSkull ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressDarkSkull ();
			}

		} else if (PlayerPrefs.GetInt ("DarkSkullLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (DarkSkull_TraceGo ());
		}
	}
	/// <summary>
	/// Sets Trace_DarkSkull and its key after the reset. CheckInfo then uses slot 13 and
	/// DarkSkullShow.
	/// </summary>
	IEnumerator DarkSkull_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_DarkSkull = true;
		PlayerPrefs.SetInt ("Trace_DarkSkull", 1);
		CheckInfo ();
		yield return null;
	}
	/// <summary>
	/// WhiteSkull handler, gated by WhiteSkullLock. A locked press calls PressWhiteSkull.
	/// </summary>
	public void WhiteSkull_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("WhiteSkullLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressWhiteSkull ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressWhiteSkull ();
			}

		} else if (PlayerPrefs.GetInt ("WhiteSkullLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (WhiteSkull_TraceGo ());
		}
	}
	/// <summary>
	/// Sets Trace_WhiteSkull and its key after the reset. CheckInfo then uses slot 14 and
	/// WhiteSkullShow.
	/// </summary>
	IEnumerator WhiteSkull_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_WhiteSkull = true;
		PlayerPrefs.SetInt ("Trace_WhiteSkull", 1);
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// PinkFlower handler, gated by PinkFlowerLock, whose price label is Prices[14]. A locked press
	/// calls PressPinkFlower.
	/// </summary>
	public void PinkFlower_Trace ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (PlayerPrefs.GetInt ("PinkFlowerLock") == 1) {
			if (FacebookManager.Instance.JuegoEnabled) {
				ControladorJuego.Instance.PressPinkFlower ();
			}
			if (FacebookManager.Instance.MainMenuEnabled) {
				Main_Menu.Instance.PressPinkFlower ();
			}

		} else if (PlayerPrefs.GetInt ("PinkFlowerLock") == 0) {
			FacebookManager.Instance.PlayClick = true;
			StartCoroutine (PinkFlower_TraceGo ());
		}
	}
	/// <summary>
	/// Sets Trace_PinkFlower and its key after the reset. CheckInfo then uses slot 15, the last
	/// button and check mark index.
	/// </summary>
	IEnumerator PinkFlower_TraceGo ()
	{
		StartCoroutine (ResetearSeleccion ());
		FacebookManager.Instance.Trace_PinkFlower = true;
		PlayerPrefs.SetInt ("Trace_PinkFlower", 1);
		CheckInfo ();
		yield return null;
	}

	/// <summary>
	/// Has no lock check and changes no selection here. It sets PlayClick and calls PressSkinChest
	/// on whichever of the game or main menu side is enabled, or on both.
	/// </summary>
	public void SkinChest ()
	{
		FacebookManager.Instance.PlayClick = true;
		if (FacebookManager.Instance.JuegoEnabled) {
			ControladorJuego.Instance.PressSkinChest ();
		}
		if (FacebookManager.Instance.MainMenuEnabled) {
			Main_Menu.Instance.PressSkinChest ();
		}
	}

	/// <summary>
	/// Advances the selected coloured style to its next colour in the fixed cycle Blue, Red,
	/// Purple, Green, Orange, then back to Blue. One if/else-if chain covers all fifty colour
	/// flags, so only the first true flag in source order changes, starting with the single
	/// trail's. Each step swaps one flag for the next, writes the old key as 0 and the new one as
	/// 1, and moves the active swatch and preview one index forward. It does not call CheckInfo,
	/// because the style, button and check mark stay the same. With no colour flag true, it only
	/// sets PlayClick.
	/// </summary>
	public void ChangeColor ()
	{
		FacebookManager.Instance.PlayClick = true;
		// Example: TraceBlue true becomes TraceRed, with OneTraceBlue saved as 0 and OneTraceRed
		// as 1, and index 0 hidden and index 1 shown in both arrays.
		if (FacebookManager.Instance.TraceBlue) {
			FacebookManager.Instance.TraceBlue = false;
			FacebookManager.Instance.TraceRed = true;
			PlayerPrefs.SetInt ("OneTraceBlue", 0);
			PlayerPrefs.SetInt ("OneTraceRed", 1);
			OneTraceColors [0].SetActive (false);
			OneTraceColors [1].SetActive (true);
			OneTraceShow [0].SetActive (false);
			OneTraceShow [1].SetActive (true);
		} else if (FacebookManager.Instance.TraceRed) {
			FacebookManager.Instance.TraceRed = false;
			FacebookManager.Instance.TracePurple = true;
			PlayerPrefs.SetInt ("OneTraceRed", 0);
			PlayerPrefs.SetInt ("OneTracePurple", 1);
			OneTraceColors [1].SetActive (false);
			OneTraceColors [2].SetActive (true);
			OneTraceShow [1].SetActive (false);
			OneTraceShow [2].SetActive (true);
		} else if (FacebookManager.Instance.TracePurple) {
			FacebookManager.Instance.TracePurple = false;
			FacebookManager.Instance.TraceGreen = true;
			PlayerPrefs.SetInt ("OneTracePurple", 0);
			PlayerPrefs.SetInt ("OneTraceGreen", 1);
			OneTraceColors [2].SetActive (false);
			OneTraceColors [3].SetActive (true);
			OneTraceShow [2].SetActive (false);
			OneTraceShow [3].SetActive (true);
		} else if (FacebookManager.Instance.TraceGreen) {
			FacebookManager.Instance.TraceGreen = false;
			FacebookManager.Instance.TraceOrange = true;
			PlayerPrefs.SetInt ("OneTraceGreen", 0);
			PlayerPrefs.SetInt ("OneTraceOrange", 1);
			OneTraceColors [3].SetActive (false);
			OneTraceColors [4].SetActive (true);
			OneTraceShow [3].SetActive (false);
			OneTraceShow [4].SetActive (true);
		} else if (FacebookManager.Instance.TraceOrange) {
			// Orange wraps around to Blue: index 4 is hidden and index 0 shown. This keeps the
			// cycle closed at five colours.
			FacebookManager.Instance.TraceOrange = false;
			FacebookManager.Instance.TraceBlue = true;
			PlayerPrefs.SetInt ("OneTraceOrange", 0);
			PlayerPrefs.SetInt ("OneTraceBlue", 1);
			OneTraceColors [4].SetActive (false);
			OneTraceColors [0].SetActive (true);
			OneTraceShow [4].SetActive (false);
			OneTraceShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.DoubleTraceBlue) {
			// The double trail cycle, reached only when no single trail flag is true. For example,
			// DoubleTraceBlue moves to DoubleTraceRed, and index 1 becomes the active
			// DoubleTraceColors entry.
			FacebookManager.Instance.DoubleTraceBlue = false;
			FacebookManager.Instance.DoubleTraceRed = true;
			PlayerPrefs.SetInt ("DoubleTraceBlue", 0);
			PlayerPrefs.SetInt ("DoubleTraceRed", 1);
			DoubleTraceColors [0].SetActive (false);
			DoubleTraceColors [1].SetActive (true);
			DoubleTraceShow [0].SetActive (false);
			DoubleTraceShow [1].SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceRed) {
			FacebookManager.Instance.DoubleTraceRed = false;
			FacebookManager.Instance.DoubleTracePurple = true;
			PlayerPrefs.SetInt ("DoubleTraceRed", 0);
			PlayerPrefs.SetInt ("DoubleTracePurple", 1);
			DoubleTraceColors [1].SetActive (false);
			DoubleTraceColors [2].SetActive (true);
			DoubleTraceShow [1].SetActive (false);
			DoubleTraceShow [2].SetActive (true);
		} else if (FacebookManager.Instance.DoubleTracePurple) {
			FacebookManager.Instance.DoubleTracePurple = false;
			FacebookManager.Instance.DoubleTraceGreen = true;
			PlayerPrefs.SetInt ("DoubleTracePurple", 0);
			PlayerPrefs.SetInt ("DoubleTraceGreen", 1);
			DoubleTraceColors [2].SetActive (false);
			DoubleTraceColors [3].SetActive (true);
			DoubleTraceShow [2].SetActive (false);
			DoubleTraceShow [3].SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceGreen) {
			FacebookManager.Instance.DoubleTraceGreen = false;
			FacebookManager.Instance.DoubleTraceOrange = true;
			PlayerPrefs.SetInt ("DoubleTraceGreen", 0);
			PlayerPrefs.SetInt ("DoubleTraceOrange", 1);
			DoubleTraceColors [3].SetActive (false);
			DoubleTraceColors [4].SetActive (true);
			DoubleTraceShow [3].SetActive (false);
			DoubleTraceShow [4].SetActive (true);
		} else if (FacebookManager.Instance.DoubleTraceOrange) {
			// Wrap for the double trail: Orange goes back to Blue, so the next DoubleTraceGo will
			// find DoubleTraceColors[0] active.
			FacebookManager.Instance.DoubleTraceOrange = false;
			FacebookManager.Instance.DoubleTraceBlue = true;
			PlayerPrefs.SetInt ("DoubleTraceOrange", 0);
			PlayerPrefs.SetInt ("DoubleTraceBlue", 1);
			DoubleTraceColors [4].SetActive (false);
			DoubleTraceColors [0].SetActive (true);
			DoubleTraceShow [4].SetActive (false);
			DoubleTraceShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.DogStepBlue) {
			// Dog steps cycle. The active swatch moves with the flag, so pressing the dog steps
			// button later re-selects the colour reached here.
			FacebookManager.Instance.DogStepBlue = false;
			FacebookManager.Instance.DogStepRed = true;
			PlayerPrefs.SetInt ("DogStepBlue", 0);
			PlayerPrefs.SetInt ("DogStepRed", 1);
			DogStepsColors [0].SetActive (false);
			DogStepsColors [1].SetActive (true);
			DogStepsShow [0].SetActive (false);
			DogStepsShow [1].SetActive (true);
		} else if (FacebookManager.Instance.DogStepRed) {
			FacebookManager.Instance.DogStepRed = false;
			FacebookManager.Instance.DogStepPurple = true;
			PlayerPrefs.SetInt ("DogStepRed", 0);
			PlayerPrefs.SetInt ("DogStepPurple", 1);
			DogStepsColors [1].SetActive (false);
			DogStepsColors [2].SetActive (true);
			DogStepsShow [1].SetActive (false);
			DogStepsShow [2].SetActive (true);
		} else if (FacebookManager.Instance.DogStepPurple) {
			FacebookManager.Instance.DogStepPurple = false;
			FacebookManager.Instance.DogStepGreen = true;
			PlayerPrefs.SetInt ("DogStepPurple", 0);
			PlayerPrefs.SetInt ("DogStepGreen", 1);
			DogStepsColors [2].SetActive (false);
			DogStepsColors [3].SetActive (true);
			DogStepsShow [2].SetActive (false);
			DogStepsShow [3].SetActive (true);
		} else if (FacebookManager.Instance.DogStepGreen) {
			FacebookManager.Instance.DogStepGreen = false;
			FacebookManager.Instance.DogStepOrange = true;
			PlayerPrefs.SetInt ("DogStepGreen", 0);
			PlayerPrefs.SetInt ("DogStepOrange", 1);
			DogStepsColors [3].SetActive (false);
			DogStepsColors [4].SetActive (true);
			DogStepsShow [3].SetActive (false);
			DogStepsShow [4].SetActive (true);
		} else if (FacebookManager.Instance.DogStepOrange) {
			// Wrap for dog steps: DogStepOrange becomes DogStepBlue, the DogStepOrange key 0 and
			// the DogStepBlue key 1.
			FacebookManager.Instance.DogStepOrange = false;
			FacebookManager.Instance.DogStepBlue = true;
			PlayerPrefs.SetInt ("DogStepOrange", 0);
			PlayerPrefs.SetInt ("DogStepBlue", 1);
			DogStepsColors [4].SetActive (false);
			DogStepsColors [0].SetActive (true);
			DogStepsShow [4].SetActive (false);
			DogStepsShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.BublesBlue) {
			// Bubbles cycle; for example, BublesPurple moves to BublesGreen, index 2 to index 3.
			FacebookManager.Instance.BublesBlue = false;
			FacebookManager.Instance.BublesRed = true;
			PlayerPrefs.SetInt ("BublesBlue", 0);
			PlayerPrefs.SetInt ("BublesRed", 1);
			BublesColors [0].SetActive (false);
			BublesColors [1].SetActive (true);
			BublesShow [0].SetActive (false);
			BublesShow [1].SetActive (true);
		} else if (FacebookManager.Instance.BublesRed) {
			FacebookManager.Instance.BublesRed = false;
			FacebookManager.Instance.BublesPurple = true;
			PlayerPrefs.SetInt ("BublesRed", 0);
			PlayerPrefs.SetInt ("BublesPurple", 1);
			BublesColors [1].SetActive (false);
			BublesColors [2].SetActive (true);
			BublesShow [1].SetActive (false);
			BublesShow [2].SetActive (true);
		} else if (FacebookManager.Instance.BublesPurple) {
			FacebookManager.Instance.BublesPurple = false;
			FacebookManager.Instance.BublesGreen = true;
			PlayerPrefs.SetInt ("BublesPurple", 0);
			PlayerPrefs.SetInt ("BublesGreen", 1);
			BublesColors [2].SetActive (false);
			BublesColors [3].SetActive (true);
			BublesShow [2].SetActive (false);
			BublesShow [3].SetActive (true);
		} else if (FacebookManager.Instance.BublesGreen) {
			FacebookManager.Instance.BublesGreen = false;
			FacebookManager.Instance.BublesOrange = true;
			PlayerPrefs.SetInt ("BublesGreen", 0);
			PlayerPrefs.SetInt ("BublesOrange", 1);
			BublesColors [3].SetActive (false);
			BublesColors [4].SetActive (true);
			BublesShow [3].SetActive (false);
			BublesShow [4].SetActive (true);
		} else if (FacebookManager.Instance.BublesOrange) {
			FacebookManager.Instance.BublesOrange = false;
			FacebookManager.Instance.BublesBlue = true;
			PlayerPrefs.SetInt ("BublesOrange", 0);
			PlayerPrefs.SetInt ("BublesBlue", 1);
			BublesColors [4].SetActive (false);
			BublesColors [0].SetActive (true);
			BublesShow [4].SetActive (false);
			BublesShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.GhostsBlue) {
			// Ghosts cycle, reached only when no earlier style in the chain has a true flag.
			FacebookManager.Instance.GhostsBlue = false;
			FacebookManager.Instance.GhostsRed = true;
			PlayerPrefs.SetInt ("GhostsBlue", 0);
			PlayerPrefs.SetInt ("GhostsRed", 1);
			GhostsColors [0].SetActive (false);
			GhostsColors [1].SetActive (true);
			GhostsShow [0].SetActive (false);
			GhostsShow [1].SetActive (true);
		} else if (FacebookManager.Instance.GhostsRed) {
			FacebookManager.Instance.GhostsRed = false;
			FacebookManager.Instance.GhostsPurple = true;
			PlayerPrefs.SetInt ("GhostsRed", 0);
			PlayerPrefs.SetInt ("GhostsPurple", 1);
			GhostsColors [1].SetActive (false);
			GhostsColors [2].SetActive (true);
			GhostsShow [1].SetActive (false);
			GhostsShow [2].SetActive (true);
		} else if (FacebookManager.Instance.GhostsPurple) {
			FacebookManager.Instance.GhostsPurple = false;
			FacebookManager.Instance.GhostsGreen = true;
			PlayerPrefs.SetInt ("GhostsPurple", 0);
			PlayerPrefs.SetInt ("GhostsGreen", 1);
			GhostsColors [2].SetActive (false);
			GhostsColors [3].SetActive (true);
			GhostsShow [2].SetActive (false);
			GhostsShow [3].SetActive (true);
		} else if (FacebookManager.Instance.GhostsGreen) {
			FacebookManager.Instance.GhostsGreen = false;
			FacebookManager.Instance.GhostsOrange = true;
			PlayerPrefs.SetInt ("GhostsGreen", 0);
			PlayerPrefs.SetInt ("GhostsOrange", 1);
			GhostsColors [3].SetActive (false);
			GhostsColors [4].SetActive (true);
			GhostsShow [3].SetActive (false);
			GhostsShow [4].SetActive (true);
		} else if (FacebookManager.Instance.GhostsOrange) {
			FacebookManager.Instance.GhostsOrange = false;
			FacebookManager.Instance.GhostsBlue = true;
			PlayerPrefs.SetInt ("GhostsOrange", 0);
			PlayerPrefs.SetInt ("GhostsBlue", 1);
			GhostsColors [4].SetActive (false);
			GhostsColors [0].SetActive (true);
			GhostsShow [4].SetActive (false);
			GhostsShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.InfiniteBlue) {
			// Infinite cycle; for example, InfiniteGreen moves to InfiniteOrange, index 3 to index
			// 4.
			FacebookManager.Instance.InfiniteBlue = false;
			FacebookManager.Instance.InfiniteRed = true;
			PlayerPrefs.SetInt ("InfiniteBlue", 0);
			PlayerPrefs.SetInt ("InfiniteRed", 1);
			InfiniteColors [0].SetActive (false);
			InfiniteColors [1].SetActive (true);
			InfiniteShow [0].SetActive (false);
			InfiniteShow [1].SetActive (true);
		} else if (FacebookManager.Instance.InfiniteRed) {
			FacebookManager.Instance.InfiniteRed = false;
			FacebookManager.Instance.InfinitePurple = true;
			PlayerPrefs.SetInt ("InfiniteRed", 0);
			PlayerPrefs.SetInt ("InfinitePurple", 1);
			InfiniteColors [1].SetActive (false);
			InfiniteColors [2].SetActive (true);
			InfiniteShow [1].SetActive (false);
			InfiniteShow [2].SetActive (true);
		} else if (FacebookManager.Instance.InfinitePurple) {
			FacebookManager.Instance.InfinitePurple = false;
			FacebookManager.Instance.InfiniteGreen = true;
			PlayerPrefs.SetInt ("InfinitePurple", 0);
			PlayerPrefs.SetInt ("InfiniteGreen", 1);
			InfiniteColors [2].SetActive (false);
			InfiniteColors [3].SetActive (true);
			InfiniteShow [2].SetActive (false);
			InfiniteShow [3].SetActive (true);
		} else if (FacebookManager.Instance.InfiniteGreen) {
			FacebookManager.Instance.InfiniteGreen = false;
			FacebookManager.Instance.InfiniteOrange = true;
			PlayerPrefs.SetInt ("InfiniteGreen", 0);
			PlayerPrefs.SetInt ("InfiniteOrange", 1);
			InfiniteColors [3].SetActive (false);
			InfiniteColors [4].SetActive (true);
			InfiniteShow [3].SetActive (false);
			InfiniteShow [4].SetActive (true);
		} else if (FacebookManager.Instance.InfiniteOrange) {
			FacebookManager.Instance.InfiniteOrange = false;
			FacebookManager.Instance.InfiniteBlue = true;
			PlayerPrefs.SetInt ("InfiniteOrange", 0);
			PlayerPrefs.SetInt ("InfiniteBlue", 1);
			InfiniteColors [4].SetActive (false);
			InfiniteColors [0].SetActive (true);
			InfiniteShow [4].SetActive (false);
			InfiniteShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.HippieBlue) {
			// Hippie cycle, with the same five-step order and wrap at Orange.
			FacebookManager.Instance.HippieBlue = false;
			FacebookManager.Instance.HippieRed = true;
			PlayerPrefs.SetInt ("HippieBlue", 0);
			PlayerPrefs.SetInt ("HippieRed", 1);
			HippieColors [0].SetActive (false);
			HippieColors [1].SetActive (true);
			HippieShow [0].SetActive (false);
			HippieShow [1].SetActive (true);
		} else if (FacebookManager.Instance.HippieRed) {
			FacebookManager.Instance.HippieRed = false;
			FacebookManager.Instance.HippiePurple = true;
			PlayerPrefs.SetInt ("HippieRed", 0);
			PlayerPrefs.SetInt ("HippiePurple", 1);
			HippieColors [1].SetActive (false);
			HippieColors [2].SetActive (true);
			HippieShow [1].SetActive (false);
			HippieShow [2].SetActive (true);
		} else if (FacebookManager.Instance.HippiePurple) {
			FacebookManager.Instance.HippiePurple = false;
			FacebookManager.Instance.HippieGreen = true;
			PlayerPrefs.SetInt ("HippiePurple", 0);
			PlayerPrefs.SetInt ("HippieGreen", 1);
			HippieColors [2].SetActive (false);
			HippieColors [3].SetActive (true);
			HippieShow [2].SetActive (false);
			HippieShow [3].SetActive (true);
		} else if (FacebookManager.Instance.HippieGreen) {
			FacebookManager.Instance.HippieGreen = false;
			FacebookManager.Instance.HippieOrange = true;
			PlayerPrefs.SetInt ("HippieGreen", 0);
			PlayerPrefs.SetInt ("HippieOrange", 1);
			HippieColors [3].SetActive (false);
			HippieColors [4].SetActive (true);
			HippieShow [3].SetActive (false);
			HippieShow [4].SetActive (true);
		} else if (FacebookManager.Instance.HippieOrange) {
			FacebookManager.Instance.HippieOrange = false;
			FacebookManager.Instance.HippieBlue = true;
			PlayerPrefs.SetInt ("HippieOrange", 0);
			PlayerPrefs.SetInt ("HippieBlue", 1);
			HippieColors [4].SetActive (false);
			HippieColors [0].SetActive (true);
			HippieShow [4].SetActive (false);
			HippieShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.WingsBlue) {
			// Wings cycle; for example, WingsRed moves to WingsPurple, the WingsRed key 0 and the
			// WingsPurple key 1.
			FacebookManager.Instance.WingsBlue = false;
			FacebookManager.Instance.WingsRed = true;
			PlayerPrefs.SetInt ("WingsBlue", 0);
			PlayerPrefs.SetInt ("WingsRed", 1);
			WingsColors [0].SetActive (false);
			WingsColors [1].SetActive (true);
			WingsShow [0].SetActive (false);
			WingsShow [1].SetActive (true);
		} else if (FacebookManager.Instance.WingsRed) {
			FacebookManager.Instance.WingsRed = false;
			FacebookManager.Instance.WingsPurple = true;
			PlayerPrefs.SetInt ("WingsRed", 0);
			PlayerPrefs.SetInt ("WingsPurple", 1);
			WingsColors [1].SetActive (false);
			WingsColors [2].SetActive (true);
			WingsShow [1].SetActive (false);
			WingsShow [2].SetActive (true);
		} else if (FacebookManager.Instance.WingsPurple) {
			FacebookManager.Instance.WingsPurple = false;
			FacebookManager.Instance.WingsGreen = true;
			PlayerPrefs.SetInt ("WingsPurple", 0);
			PlayerPrefs.SetInt ("WingsGreen", 1);
			WingsColors [2].SetActive (false);
			WingsColors [3].SetActive (true);
			WingsShow [2].SetActive (false);
			WingsShow [3].SetActive (true);
		} else if (FacebookManager.Instance.WingsGreen) {
			FacebookManager.Instance.WingsGreen = false;
			FacebookManager.Instance.WingsOrange = true;
			PlayerPrefs.SetInt ("WingsGreen", 0);
			PlayerPrefs.SetInt ("WingsOrange", 1);
			WingsColors [3].SetActive (false);
			WingsColors [4].SetActive (true);
			WingsShow [3].SetActive (false);
			WingsShow [4].SetActive (true);
		} else if (FacebookManager.Instance.WingsOrange) {
			FacebookManager.Instance.WingsOrange = false;
			FacebookManager.Instance.WingsBlue = true;
			PlayerPrefs.SetInt ("WingsOrange", 0);
			PlayerPrefs.SetInt ("WingsBlue", 1);
			WingsColors [4].SetActive (false);
			WingsColors [0].SetActive (true);
			WingsShow [4].SetActive (false);
			WingsShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.DolphinsBlue) {
			// Dolphins cycle, with the same index steps in DolphinsColors and DolphinsShow.
			FacebookManager.Instance.DolphinsBlue = false;
			FacebookManager.Instance.DolphinsRed = true;
			PlayerPrefs.SetInt ("DolphinsBlue", 0);
			PlayerPrefs.SetInt ("DolphinsRed", 1);
			DolphinsColors [0].SetActive (false);
			DolphinsColors [1].SetActive (true);
			DolphinsShow [0].SetActive (false);
			DolphinsShow [1].SetActive (true);
		} else if (FacebookManager.Instance.DolphinsRed) {
			FacebookManager.Instance.DolphinsRed = false;
			FacebookManager.Instance.DolphinsPurple = true;
			PlayerPrefs.SetInt ("DolphinsRed", 0);
			PlayerPrefs.SetInt ("DolphinsPurple", 1);
			DolphinsColors [1].SetActive (false);
			DolphinsColors [2].SetActive (true);
			DolphinsShow [1].SetActive (false);
			DolphinsShow [2].SetActive (true);
		} else if (FacebookManager.Instance.DolphinsPurple) {
			FacebookManager.Instance.DolphinsPurple = false;
			FacebookManager.Instance.DolphinsGreen = true;
			PlayerPrefs.SetInt ("DolphinsPurple", 0);
			PlayerPrefs.SetInt ("DolphinsGreen", 1);
			DolphinsColors [2].SetActive (false);
			DolphinsColors [3].SetActive (true);
			DolphinsShow [2].SetActive (false);
			DolphinsShow [3].SetActive (true);
		} else if (FacebookManager.Instance.DolphinsGreen) {
			FacebookManager.Instance.DolphinsGreen = false;
			FacebookManager.Instance.DolphinsOrange = true;
			PlayerPrefs.SetInt ("DolphinsGreen", 0);
			PlayerPrefs.SetInt ("DolphinsOrange", 1);
			DolphinsColors [3].SetActive (false);
			DolphinsColors [4].SetActive (true);
			DolphinsShow [3].SetActive (false);
			DolphinsShow [4].SetActive (true);
		} else if (FacebookManager.Instance.DolphinsOrange) {
			FacebookManager.Instance.DolphinsOrange = false;
			FacebookManager.Instance.DolphinsBlue = true;
			PlayerPrefs.SetInt ("DolphinsOrange", 0);
			PlayerPrefs.SetInt ("DolphinsBlue", 1);
			DolphinsColors [4].SetActive (false);
			DolphinsColors [0].SetActive (true);
			DolphinsShow [4].SetActive (false);
			DolphinsShow [0].SetActive (true);
		}

		else if (FacebookManager.Instance.SpaceShipBlue) {
			// SpaceShip cycle, the last group in the chain. No single-look flag appears in this
			// chain, so those styles never change colour here.
			FacebookManager.Instance.SpaceShipBlue = false;
			FacebookManager.Instance.SpaceShipRed = true;
			PlayerPrefs.SetInt ("SpaceShipBlue", 0);
			PlayerPrefs.SetInt ("SpaceShipRed", 1);
			SpaceShipColors [0].SetActive (false);
			SpaceShipColors [1].SetActive (true);
			SpaceShipShow [0].SetActive (false);
			SpaceShipShow [1].SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipRed) {
			FacebookManager.Instance.SpaceShipRed = false;
			FacebookManager.Instance.SpaceShipPurple = true;
			PlayerPrefs.SetInt ("SpaceShipRed", 0);
			PlayerPrefs.SetInt ("SpaceShipPurple", 1);
			SpaceShipColors [1].SetActive (false);
			SpaceShipColors [2].SetActive (true);
			SpaceShipShow [1].SetActive (false);
			SpaceShipShow [2].SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipPurple) {
			FacebookManager.Instance.SpaceShipPurple = false;
			FacebookManager.Instance.SpaceShipGreen = true;
			PlayerPrefs.SetInt ("SpaceShipPurple", 0);
			PlayerPrefs.SetInt ("SpaceShipGreen", 1);
			SpaceShipColors [2].SetActive (false);
			SpaceShipColors [3].SetActive (true);
			SpaceShipShow [2].SetActive (false);
			SpaceShipShow [3].SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipGreen) {
			FacebookManager.Instance.SpaceShipGreen = false;
			FacebookManager.Instance.SpaceShipOrange = true;
			PlayerPrefs.SetInt ("SpaceShipGreen", 0);
			PlayerPrefs.SetInt ("SpaceShipOrange", 1);
			SpaceShipColors [3].SetActive (false);
			SpaceShipColors [4].SetActive (true);
			SpaceShipShow [3].SetActive (false);
			SpaceShipShow [4].SetActive (true);
		} else if (FacebookManager.Instance.SpaceShipOrange) {
			// Wrap for the spaceship: index 4 is hidden and index 0 shown, back to SpaceShipBlue.
			FacebookManager.Instance.SpaceShipOrange = false;
			FacebookManager.Instance.SpaceShipBlue = true;
			PlayerPrefs.SetInt ("SpaceShipOrange", 0);
			PlayerPrefs.SetInt ("SpaceShipBlue", 1);
			SpaceShipColors [4].SetActive (false);
			SpaceShipColors [0].SetActive (true);
			SpaceShipShow [4].SetActive (false);
			SpaceShipShow [0].SetActive (true);
		}
	}
}
