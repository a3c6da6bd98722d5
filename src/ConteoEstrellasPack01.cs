/*
 * Shows, for a panel of fourteen level slots, how many stars the player earned in each slot, plus
 * a medal for slots whose level flag is 1 but whose star count is 0. Both values come from
 * PlayerPrefs. Start and RevisarInfoStars1 copy the saved values into private int fields, and
 * Update redraws the star and medal GameObjects from those cached fields every frame.
 * ActivarStars01 and DesactivarStars01 flip a shared flag that decides whether Update draws the
 * saved state or hides everything. Update never reads PlayerPrefs itself, so a value saved
 * elsewhere only shows after RevisarInfoStars1 runs again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// As a MonoBehaviour, Unity calls Start once before the first Update and then calls Update every
/// frame while the component is enabled; all objects drawn here are referenced through the public
/// fields, and none are created at runtime.
/// </summary>
public class ConteoEstrellasPack01 : MonoBehaviour 
{
	/// <summary>
	/// Each slot has three star objects. A is lit at one star or more, B at two or more and C only
	/// at three, so the row fills in cumulatively.
	/// </summary>
	public GameObject Star01_01_A;
	public GameObject Star01_01_B;
	public GameObject Star01_01_C;
	public GameObject Star01_02_A;
	public GameObject Star01_02_B;
	public GameObject Star01_02_C;
	public GameObject Star01_03_A;
	public GameObject Star01_03_B;
	public GameObject Star01_03_C;
	public GameObject Star01_04_A;
	public GameObject Star01_04_B;
	public GameObject Star01_04_C;
	public GameObject Star01_05_A;
	public GameObject Star01_05_B;
	public GameObject Star01_05_C;
	public GameObject Star01_06_A;
	public GameObject Star01_06_B;
	public GameObject Star01_06_C;
	public GameObject Star01_07_A;
	public GameObject Star01_07_B;
	public GameObject Star01_07_C;
	public GameObject Star01_08_A;
	public GameObject Star01_08_B;
	public GameObject Star01_08_C;
	public GameObject Star01_09_A;
	public GameObject Star01_09_B;
	public GameObject Star01_09_C;
	public GameObject Star01_10_A;
	public GameObject Star01_10_B;
	public GameObject Star01_10_C;
	public GameObject Star01_11_A;
	public GameObject Star01_11_B;
	public GameObject Star01_11_C;
	public GameObject Star01_12_A;
	public GameObject Star01_12_B;
	public GameObject Star01_12_C;
	public GameObject Star01_13_A;
	public GameObject Star01_13_B;
	public GameObject Star01_13_C;
	public GameObject Star01_14_A;
	public GameObject Star01_14_B;
	public GameObject Star01_14_C;

	/// <summary>
	/// Each slot has one medal object, which Update shows only when that slot's level flag is
	/// exactly 1 and its star count is exactly 0.
	/// </summary>
	public GameObject Medal01_01;
	public GameObject Medal01_02;
	public GameObject Medal01_03;
	public GameObject Medal01_04;
	public GameObject Medal01_05;
	public GameObject Medal01_06;
	public GameObject Medal01_07;
	public GameObject Medal01_08;
	public GameObject Medal01_09;
	public GameObject Medal01_10;
	public GameObject Medal01_11;
	public GameObject Medal01_12;
	public GameObject Medal01_13;
	public GameObject Medal01_14;
	
	/// <summary>
	/// These cache star counts per display slot and are expected to hold 0 to 3. The number in a
	/// field name is the slot, which is not necessarily the number in the PlayerPrefs key it is
	/// loaded from (see the loaders).
	/// </summary>
	int Star01_01;
	int Star01_02;
	int Star01_03;
	int Star01_04;
	int Star01_05;
	int Star01_06;
	int Star01_07;
	int Star01_08;
	int Star01_09;
	int Star01_10;
	int Star01_11;
	int Star01_12;
	int Star01_13;
	int Star01_14;
	
	/// <summary>
	/// These cache level flags per slot, and Update only acts on the values 0 and 1. The loaders
	/// fill level0101 through level0114, and each is paired with the Star01_ field that has the
	/// same slot number.
	/// </summary>
	int level0101;
	int level0102;
	int level0103;
	int level0104;
	int level0105;
	int level0106;
	int level0107;
	int level0108;
	int level0109;
	int level0110;
	int level0111;
	int level0112;
	int level0113;
	int level0114;
	int level0115;

	/// <summary>
	/// This is false by default, so nothing is drawn until ActivarStars01 is called. While it stays
	/// false, Update hides every star and medal each frame.
	/// </summary>
	bool StarsActive;

	/// <summary>
	/// Runs once when the component starts and loads the same keys into the same fields as
	/// RevisarInfoStars1, so the first frames show saved data without an explicit refresh call.
	/// </summary>
	void Start () 
	{
		// Writing 0 for a missing key makes the key exist from now on. GetInt would return 0 for a
		// missing int key anyway, so a fresh player sees zero stars either way.
		if (!PlayerPrefs.HasKey("Star01_01"))
		{
			PlayerPrefs.SetInt("Star01_01", 0);
		}
		// Slots 01 and 02 are the only slots whose field number matches the number in the key they
		// read.
		Star01_01 = PlayerPrefs.GetInt ("Star01_01");

		if (!PlayerPrefs.HasKey("Star01_02"))
		{
			PlayerPrefs.SetInt("Star01_02", 0);
		}
		Star01_02 = PlayerPrefs.GetInt ("Star01_02");

		if (!PlayerPrefs.HasKey("Star01_03"))
		{
			PlayerPrefs.SetInt("Star01_03", 0);
		}
		// From here on, keys and slots do not line up one to one. Key Star01_03 fills slot 06,
		// Star01_04 fills 03, Star01_05 fills 07, Star01_06 fills 04 and Star01_07 fills 05. The
		// level keys below follow the same reordering, so each slot's star count and level flag
		// come from the same saved level.
		Star01_06 = PlayerPrefs.GetInt ("Star01_03");

		if (!PlayerPrefs.HasKey("Star01_04"))
		{
			PlayerPrefs.SetInt("Star01_04", 0);
		}
		Star01_03 = PlayerPrefs.GetInt ("Star01_04");

		if (!PlayerPrefs.HasKey("Star01_05"))
		{
			PlayerPrefs.SetInt("Star01_05", 0);
		}
		Star01_07 = PlayerPrefs.GetInt ("Star01_05");

		if (!PlayerPrefs.HasKey("Star01_06"))
		{
			PlayerPrefs.SetInt("Star01_06", 0);
		}
		Star01_04 = PlayerPrefs.GetInt ("Star01_06");

		if (!PlayerPrefs.HasKey("Star01_07"))
		{
			PlayerPrefs.SetInt("Star01_07", 0);
		}
		Star01_05 = PlayerPrefs.GetInt ("Star01_07");

		// Slots 08 and 09 take keys Star01_09 and Star01_10, and slots 10 to 14 take Star02_01 to
		// Star02_05, so this panel mixes keys with two different prefixes.
		if (!PlayerPrefs.HasKey("Star01_09"))
		{
			PlayerPrefs.SetInt("Star01_09", 0);
		}
		Star01_08 = PlayerPrefs.GetInt ("Star01_09");

		if (!PlayerPrefs.HasKey("Star01_10"))
		{
			PlayerPrefs.SetInt("Star01_10", 0);
		}
		Star01_09 = PlayerPrefs.GetInt ("Star01_10");

		// The seed-then-read pattern repeats unchanged for the Star02_ keys: only the key name
		// differs from the field it fills.
		if (!PlayerPrefs.HasKey("Star02_01"))
		{
			PlayerPrefs.SetInt("Star02_01", 0);
		}
		Star01_10 = PlayerPrefs.GetInt ("Star02_01");
		
		if (!PlayerPrefs.HasKey("Star02_02"))
		{
			PlayerPrefs.SetInt("Star02_02", 0);
		}
		Star01_11 = PlayerPrefs.GetInt ("Star02_02");
		
		if (!PlayerPrefs.HasKey("Star02_03"))
		{
			PlayerPrefs.SetInt("Star02_03", 0);
		}
		Star01_12 = PlayerPrefs.GetInt ("Star02_03");
		
		if (!PlayerPrefs.HasKey("Star02_04"))
		{
			PlayerPrefs.SetInt("Star02_04", 0);
		}
		Star01_13 = PlayerPrefs.GetInt ("Star02_04");
		
		if (!PlayerPrefs.HasKey("Star02_05"))
		{
			PlayerPrefs.SetInt("Star02_05", 0);
		}
		Star01_14 = PlayerPrefs.GetInt ("Star02_05");



		// Level keys are not seeded the way the star keys are. GetInt returns 0 for any missing
		// key, and Update treats 0 as "hide the medal".
		level0101 = PlayerPrefs.GetInt ("level0101");
		level0102 = PlayerPrefs.GetInt ("level0102");
		// This matches the star reordering above: level0104 feeds slot 03 just as Star01_04 does,
		// and level0103 feeds slot 06 alongside Star01_03. When remapping a slot, change its star
		// key and level key together, or the medal test in Update will compare values from two
		// different levels.
		level0103 = PlayerPrefs.GetInt ("level0104");
		level0104 = PlayerPrefs.GetInt ("level0106");
		level0105 = PlayerPrefs.GetInt ("level0107");
		level0106 = PlayerPrefs.GetInt ("level0103");
		level0107 = PlayerPrefs.GetInt ("level0105");
		level0108 = PlayerPrefs.GetInt ("level0109");
		level0109 = PlayerPrefs.GetInt ("level0110");
		level0110 = PlayerPrefs.GetInt ("level0201");
		level0111 = PlayerPrefs.GetInt ("level0202");
		level0112 = PlayerPrefs.GetInt ("level0203");
		level0113 = PlayerPrefs.GetInt ("level0204");
		level0114 = PlayerPrefs.GetInt ("level0205");
	}
	
	
	/// <summary>
	/// A public refresh that repeats Start's loading step. Call it after saving new star or level
	/// values so the next Update shows them, because the cached fields are otherwise never
	/// reloaded. Keep its key list identical to Start's, or the panel will show different data
	/// before and after a refresh.
	/// </summary>
	public void RevisarInfoStars1()
	{
		if (!PlayerPrefs.HasKey("Star01_01"))
		{
			PlayerPrefs.SetInt("Star01_01", 0);
		}
		Star01_01 = PlayerPrefs.GetInt ("Star01_01");
		
		if (!PlayerPrefs.HasKey("Star01_02"))
		{
			PlayerPrefs.SetInt("Star01_02", 0);
		}
		Star01_02 = PlayerPrefs.GetInt ("Star01_02");
		
		if (!PlayerPrefs.HasKey("Star01_03"))
		{
			PlayerPrefs.SetInt("Star01_03", 0);
		}
		Star01_06 = PlayerPrefs.GetInt ("Star01_03");
		
		if (!PlayerPrefs.HasKey("Star01_04"))
		{
			PlayerPrefs.SetInt("Star01_04", 0);
		}
		Star01_03 = PlayerPrefs.GetInt ("Star01_04");
		
		if (!PlayerPrefs.HasKey("Star01_05"))
		{
			PlayerPrefs.SetInt("Star01_05", 0);
		}
		Star01_07 = PlayerPrefs.GetInt ("Star01_05");
		
		if (!PlayerPrefs.HasKey("Star01_06"))
		{
			PlayerPrefs.SetInt("Star01_06", 0);
		}
		Star01_04 = PlayerPrefs.GetInt ("Star01_06");
		
		if (!PlayerPrefs.HasKey("Star01_07"))
		{
			PlayerPrefs.SetInt("Star01_07", 0);
		}
		Star01_05 = PlayerPrefs.GetInt ("Star01_07");
		
		if (!PlayerPrefs.HasKey("Star01_09"))
		{
			PlayerPrefs.SetInt("Star01_09", 0);
		}
		Star01_08 = PlayerPrefs.GetInt ("Star01_09");
		
		if (!PlayerPrefs.HasKey("Star01_10"))
		{
			PlayerPrefs.SetInt("Star01_10", 0);
		}
		Star01_09 = PlayerPrefs.GetInt ("Star01_10");
		
		if (!PlayerPrefs.HasKey("Star02_01"))
		{
			PlayerPrefs.SetInt("Star02_01", 0);
		}
		Star01_10 = PlayerPrefs.GetInt ("Star02_01");
		
		if (!PlayerPrefs.HasKey("Star02_02"))
		{
			PlayerPrefs.SetInt("Star02_02", 0);
		}
		Star01_11 = PlayerPrefs.GetInt ("Star02_02");
		
		if (!PlayerPrefs.HasKey("Star02_03"))
		{
			PlayerPrefs.SetInt("Star02_03", 0);
		}
		Star01_12 = PlayerPrefs.GetInt ("Star02_03");
		
		if (!PlayerPrefs.HasKey("Star02_04"))
		{
			PlayerPrefs.SetInt("Star02_04", 0);
		}
		Star01_13 = PlayerPrefs.GetInt ("Star02_04");
		
		if (!PlayerPrefs.HasKey("Star02_05"))
		{
			PlayerPrefs.SetInt("Star02_05", 0);
		}
		Star01_14 = PlayerPrefs.GetInt ("Star02_05");
		
		
		
		level0101 = PlayerPrefs.GetInt ("level0101");
		level0102 = PlayerPrefs.GetInt ("level0102");
		level0103 = PlayerPrefs.GetInt ("level0104");
		level0104 = PlayerPrefs.GetInt ("level0106");
		level0105 = PlayerPrefs.GetInt ("level0107");
		level0106 = PlayerPrefs.GetInt ("level0103");
		level0107 = PlayerPrefs.GetInt ("level0105");
		level0108 = PlayerPrefs.GetInt ("level0109");
		level0109 = PlayerPrefs.GetInt ("level0110");
		level0110 = PlayerPrefs.GetInt ("level0201");
		level0111 = PlayerPrefs.GetInt ("level0202");
		level0112 = PlayerPrefs.GetInt ("level0203");
		level0113 = PlayerPrefs.GetInt ("level0204");
		level0114 = PlayerPrefs.GetInt ("level0205");
	}

	/// <summary>
	/// Only sets the flag; the stars and medals appear on the next Update, drawn from whatever
	/// values were last loaded.
	/// </summary>
	public void ActivarStars01()
	{
		StarsActive = true;
	}

	/// <summary>
	/// Only clears the flag; the next Update hides all forty-two star objects and fourteen medals.
	/// </summary>
	public void DesactivarStars01()
	{
		StarsActive = false;
	}

	/// <summary>
	/// Redraws every frame rather than only on change, so any other script that toggles these same
	/// objects is overridden on the next frame.
	/// </summary>
	void Update () 
	{
		// StarsActive is not changed inside Update, so within one frame exactly one of the two
		// branches runs: draw the saved state or clear it.
		if (StarsActive)
		{
			// Each count is tested separately against 0, 1, 2 and 3. A value such as 4 or -1
			// matches none of them, so that slot's objects keep whatever active state they already
			// had. For example, a count of 2 lights A and B and turns C off.
			if (Star01_01 == 0)
			{
				Star01_01_A.SetActive (false);
				Star01_01_B.SetActive (false);
				Star01_01_C.SetActive (false);
			}
			if (Star01_01 == 1)
			{
				Star01_01_A.SetActive (true);
				Star01_01_B.SetActive (false);
				Star01_01_C.SetActive (false);
			}
			if (Star01_01 == 2)
			{
				Star01_01_A.SetActive (true);
				Star01_01_B.SetActive (true);
				Star01_01_C.SetActive (false);
			}
			// Three is the highest value with its own picture, and it lights every star object for
			// the slot.
			if (Star01_01 == 3)
			{
				Star01_01_A.SetActive (true);
				Star01_01_B.SetActive (true);
				Star01_01_C.SetActive (true);
			}

			if (Star01_02 == 0)
			{
				Star01_02_A.SetActive (false);
				Star01_02_B.SetActive (false);
				Star01_02_C.SetActive (false);
			}
			if (Star01_02 == 1)
			{
				Star01_02_A.SetActive (true);
				Star01_02_B.SetActive (false);
				Star01_02_C.SetActive (false);
			}
			if (Star01_02 == 2)
			{
				Star01_02_A.SetActive (true);
				Star01_02_B.SetActive (true);
				Star01_02_C.SetActive (false);
			}
			if (Star01_02 == 3)
			{
				Star01_02_A.SetActive (true);
				Star01_02_B.SetActive (true);
				Star01_02_C.SetActive (true);
			}

			if (Star01_03 == 0)
			{
				Star01_03_A.SetActive (false);
				Star01_03_B.SetActive (false);
				Star01_03_C.SetActive (false);
			}
			if (Star01_03 == 1)
			{
				Star01_03_A.SetActive (true);
				Star01_03_B.SetActive (false);
				Star01_03_C.SetActive (false);
			}
			if (Star01_03 == 2)
			{
				Star01_03_A.SetActive (true);
				Star01_03_B.SetActive (true);
				Star01_03_C.SetActive (false);
			}
			if (Star01_03 == 3)
			{
				Star01_03_A.SetActive (true);
				Star01_03_B.SetActive (true);
				Star01_03_C.SetActive (true);
			}

			if (Star01_04 == 0)
			{
				Star01_04_A.SetActive (false);
				Star01_04_B.SetActive (false);
				Star01_04_C.SetActive (false);
			}
			if (Star01_04 == 1)
			{
				Star01_04_A.SetActive (true);
				Star01_04_B.SetActive (false);
				Star01_04_C.SetActive (false);
			}
			if (Star01_04 == 2)
			{
				Star01_04_A.SetActive (true);
				Star01_04_B.SetActive (true);
				Star01_04_C.SetActive (false);
			}
			if (Star01_04 == 3)
			{
				Star01_04_A.SetActive (true);
				Star01_04_B.SetActive (true);
				Star01_04_C.SetActive (true);
			}

			if (Star01_05 == 0)
			{
				Star01_05_A.SetActive (false);
				Star01_05_B.SetActive (false);
				Star01_05_C.SetActive (false);
			}
			if (Star01_05 == 1)
			{
				Star01_05_A.SetActive (true);
				Star01_05_B.SetActive (false);
				Star01_05_C.SetActive (false);
			}
			if (Star01_05 == 2)
			{
				Star01_05_A.SetActive (true);
				Star01_05_B.SetActive (true);
				Star01_05_C.SetActive (false);
			}
			if (Star01_05 == 3)
			{
				Star01_05_A.SetActive (true);
				Star01_05_B.SetActive (true);
				Star01_05_C.SetActive (true);
			}

			if (Star01_06 == 0)
			{
				Star01_06_A.SetActive (false);
				Star01_06_B.SetActive (false);
				Star01_06_C.SetActive (false);
			}
			if (Star01_06 == 1)
			{
				Star01_06_A.SetActive (true);
				Star01_06_B.SetActive (false);
				Star01_06_C.SetActive (false);
			}
			if (Star01_06 == 2)
			{
				Star01_06_A.SetActive (true);
				Star01_06_B.SetActive (true);
				Star01_06_C.SetActive (false);
			}
			if (Star01_06 == 3)
			{
				Star01_06_A.SetActive (true);
				Star01_06_B.SetActive (true);
				Star01_06_C.SetActive (true);
			}
			
			if (Star01_07 == 0)
			{
				Star01_07_A.SetActive (false);
				Star01_07_B.SetActive (false);
				Star01_07_C.SetActive (false);
			}
			if (Star01_07 == 1)
			{
				Star01_07_A.SetActive (true);
				Star01_07_B.SetActive (false);
				Star01_07_C.SetActive (false);
			}
			if (Star01_07 == 2)
			{
				Star01_07_A.SetActive (true);
				Star01_07_B.SetActive (true);
				Star01_07_C.SetActive (false);
			}
			if (Star01_07 == 3)
			{
				Star01_07_A.SetActive (true);
				Star01_07_B.SetActive (true);
				Star01_07_C.SetActive (true);
			}

			if (Star01_08 == 0)
			{
				Star01_08_A.SetActive (false);
				Star01_08_B.SetActive (false);
				Star01_08_C.SetActive (false);
			}
			if (Star01_08 == 1)
			{
				Star01_08_A.SetActive (true);
				Star01_08_B.SetActive (false);
				Star01_08_C.SetActive (false);
			}
			if (Star01_08 == 2)
			{
				Star01_08_A.SetActive (true);
				Star01_08_B.SetActive (true);
				Star01_08_C.SetActive (false);
			}
			if (Star01_08 == 3)
			{
				Star01_08_A.SetActive (true);
				Star01_08_B.SetActive (true);
				Star01_08_C.SetActive (true);
			}

			if (Star01_09 == 0)
			{
				Star01_09_A.SetActive (false);
				Star01_09_B.SetActive (false);
				Star01_09_C.SetActive (false);
			}
			if (Star01_09 == 1)
			{
				Star01_09_A.SetActive (true);
				Star01_09_B.SetActive (false);
				Star01_09_C.SetActive (false);
			}
			if (Star01_09 == 2)
			{
				Star01_09_A.SetActive (true);
				Star01_09_B.SetActive (true);
				Star01_09_C.SetActive (false);
			}
			if (Star01_09 == 3)
			{
				Star01_09_A.SetActive (true);
				Star01_09_B.SetActive (true);
				Star01_09_C.SetActive (true);
			}

			if (Star01_10 == 0)
			{
				Star01_10_A.SetActive (false);
				Star01_10_B.SetActive (false);
				Star01_10_C.SetActive (false);
			}
			if (Star01_10 == 1)
			{
				Star01_10_A.SetActive (true);
				Star01_10_B.SetActive (false);
				Star01_10_C.SetActive (false);
			}
			if (Star01_10 == 2)
			{
				Star01_10_A.SetActive (true);
				Star01_10_B.SetActive (true);
				Star01_10_C.SetActive (false);
			}
			if (Star01_10 == 3)
			{
				Star01_10_A.SetActive (true);
				Star01_10_B.SetActive (true);
				Star01_10_C.SetActive (true);
			}

			if (Star01_11 == 0)
			{
				Star01_11_A.SetActive (false);
				Star01_11_B.SetActive (false);
				Star01_11_C.SetActive (false);
			}
			if (Star01_11 == 1)
			{
				Star01_11_A.SetActive (true);
				Star01_11_B.SetActive (false);
				Star01_11_C.SetActive (false);
			}
			if (Star01_11 == 2)
			{
				Star01_11_A.SetActive (true);
				Star01_11_B.SetActive (true);
				Star01_11_C.SetActive (false);
			}
			if (Star01_11 == 3)
			{
				Star01_11_A.SetActive (true);
				Star01_11_B.SetActive (true);
				Star01_11_C.SetActive (true);
			}

			if (Star01_12 == 0)
			{
				Star01_12_A.SetActive (false);
				Star01_12_B.SetActive (false);
				Star01_12_C.SetActive (false);
			}
			if (Star01_12 == 1)
			{
				Star01_12_A.SetActive (true);
				Star01_12_B.SetActive (false);
				Star01_12_C.SetActive (false);
			}
			if (Star01_12 == 2)
			{
				Star01_12_A.SetActive (true);
				Star01_12_B.SetActive (true);
				Star01_12_C.SetActive (false);
			}
			if (Star01_12 == 3)
			{
				Star01_12_A.SetActive (true);
				Star01_12_B.SetActive (true);
				Star01_12_C.SetActive (true);
			}

			if (Star01_13 == 0)
			{
				Star01_13_A.SetActive (false);
				Star01_13_B.SetActive (false);
				Star01_13_C.SetActive (false);
			}
			if (Star01_13 == 1)
			{
				Star01_13_A.SetActive (true);
				Star01_13_B.SetActive (false);
				Star01_13_C.SetActive (false);
			}
			if (Star01_13 == 2)
			{
				Star01_13_A.SetActive (true);
				Star01_13_B.SetActive (true);
				Star01_13_C.SetActive (false);
			}
			if (Star01_13 == 3)
			{
				Star01_13_A.SetActive (true);
				Star01_13_B.SetActive (true);
				Star01_13_C.SetActive (true);
			}

			if (Star01_14 == 0)
			{
				Star01_14_A.SetActive (false);
				Star01_14_B.SetActive (false);
				Star01_14_C.SetActive (false);
			}
			if (Star01_14 == 1)
			{
				Star01_14_A.SetActive (true);
				Star01_14_B.SetActive (false);
				Star01_14_C.SetActive (false);
			}
			if (Star01_14 == 2)
			{
				Star01_14_A.SetActive (true);
				Star01_14_B.SetActive (true);
				Star01_14_C.SetActive (false);
			}
			if (Star01_14 == 3)
			{
				Star01_14_A.SetActive (true);
				Star01_14_B.SetActive (true);
				Star01_14_C.SetActive (true);
			}

			
			
			// The medal shows when the level flag is 1 and no stars were recorded for that slot.
			// For example, level0101 = 1 and Star01_01 = 0 shows Medal01_01, while Star01_01 = 2
			// hides it.
			if (level0101 == 1 && Star01_01 == 0)
			{
				Medal01_01.SetActive (true);
			}
			
			// This test is not the exact negation of the one above. A flag of 2 with zero stars
			// matches neither test, so the medal keeps its previous state. Within the 0/1 range,
			// the two tests together cover every case.
			if (level0101 == 0 || Star01_01 != 0)
			{
				Medal01_01.SetActive (false);
			}
			
			if (level0102 == 1 && Star01_02 == 0)
			{
				Medal01_02.SetActive (true);
			}
			
			if (level0102 == 0 || Star01_02 != 0)
			{
				Medal01_02.SetActive (false);
			}

			// Slot 03 uses level0103 and Star01_03, which both came from keys ending in 04. This
			// shows the slot pairing set up in the loaders carrying through to the medal test.
			if (level0103 == 1 && Star01_03 == 0)
			{
				Medal01_03.SetActive (true);
			}
			
			if (level0103 == 0 || Star01_03 != 0)
			{
				Medal01_03.SetActive (false);
			}
			
			if (level0104 == 1 && Star01_04 == 0)
			{
				Medal01_04.SetActive (true);
			}
			
			if (level0104 == 0 || Star01_04 != 0)
			{
				Medal01_04.SetActive (false);
			}
			
			if (level0105 == 1 && Star01_05 == 0)
			{
				Medal01_05.SetActive (true);
			}
			
			if (level0105 == 0 || Star01_05 != 0)
			{
				Medal01_05.SetActive (false);
			}
			
			if (level0106 == 1 && Star01_06 == 0)
			{
				Medal01_06.SetActive (true);
			}
			
			if (level0106 == 0 || Star01_06 != 0)
			{
				Medal01_06.SetActive (false);
			}
			
			if (level0107 == 1 && Star01_07 == 0)
			{
				Medal01_07.SetActive (true);
			}
			
			if (level0107 == 0 || Star01_07 != 0)
			{
				Medal01_07.SetActive (false);
			}
			
			if (level0108 == 1 && Star01_08 == 0)
			{
				Medal01_08.SetActive (true);
			}
			
			if (level0108 == 0 || Star01_08 != 0)
			{
				Medal01_08.SetActive (false);
			}
			
			if (level0109 == 1 && Star01_09 == 0)
			{
				Medal01_09.SetActive (true);
			}
			
			if (level0109 == 0 || Star01_09 != 0)
			{
				Medal01_09.SetActive (false);
			}
			
			if (level0110 == 1 && Star01_10 == 0)
			{
				Medal01_10.SetActive (true);
			}
			
			if (level0110 == 0 || Star01_10 != 0)
			{
				Medal01_10.SetActive (false);
			}
			
			if (level0111 == 1 && Star01_11 == 0)
			{
				Medal01_11.SetActive (true);
			}
			
			if (level0111 == 0 || Star01_11 != 0)
			{
				Medal01_11.SetActive (false);
			}
			
			if (level0112 == 1 && Star01_12 == 0)
			{
				Medal01_12.SetActive (true);
			}
			
			if (level0112 == 0 || Star01_12 != 0)
			{
				Medal01_12.SetActive (false);
			}
			
			if (level0113 == 1 && Star01_13 == 0)
			{
				Medal01_13.SetActive (true);
			}
			
			if (level0113 == 0 || Star01_13 != 0)
			{
				Medal01_13.SetActive (false);
			}
			
			if (level0114 == 1 && Star01_14 == 0)
			{
				Medal01_14.SetActive (true);
			}
			
			if (level0114 == 0 || Star01_14 != 0)
			{
				Medal01_14.SetActive (false);
			}
		}
		// Hides every star and medal object each frame while the flag is false. The saved values
		// stay cached, so the next activation can redraw them without reloading.
		if (!StarsActive)
		{
			Star01_01_A.SetActive (false);
			Star01_01_B.SetActive (false);
			Star01_01_C.SetActive (false);
			
			Star01_02_A.SetActive (false);
			Star01_02_B.SetActive (false);
			Star01_02_C.SetActive (false);
			
			Star01_03_A.SetActive (false);
			Star01_03_B.SetActive (false);
			Star01_03_C.SetActive (false);
			
			Star01_04_A.SetActive (false);
			Star01_04_B.SetActive (false);
			Star01_04_C.SetActive (false);
			
			Star01_05_A.SetActive (false);
			Star01_05_B.SetActive (false);
			Star01_05_C.SetActive (false);
			
			Star01_06_A.SetActive (false);
			Star01_06_B.SetActive (false);
			Star01_06_C.SetActive (false);
			
			Star01_07_A.SetActive (false);
			Star01_07_B.SetActive (false);
			Star01_07_C.SetActive (false);
			
			Star01_08_A.SetActive (false);
			Star01_08_B.SetActive (false);
			Star01_08_C.SetActive (false);
			
			Star01_09_A.SetActive (false);
			Star01_09_B.SetActive (false);
			Star01_09_C.SetActive (false);
			
			Star01_10_A.SetActive (false);
			Star01_10_B.SetActive (false);
			Star01_10_C.SetActive (false);
			
			Star01_11_A.SetActive (false);
			Star01_11_B.SetActive (false);
			Star01_11_C.SetActive (false);
			
			Star01_12_A.SetActive (false);
			Star01_12_B.SetActive (false);
			Star01_12_C.SetActive (false);
			
			Star01_13_A.SetActive (false);
			Star01_13_B.SetActive (false);
			Star01_13_C.SetActive (false);
			
			Star01_14_A.SetActive (false);
			Star01_14_B.SetActive (false);
			Star01_14_C.SetActive (false);


			// Medals are cleared too, so deactivating leaves the whole panel empty even for slots
			// where the medal test would pass.
			Medal01_01.SetActive (false);
			Medal01_02.SetActive (false);
			Medal01_03.SetActive (false);
			Medal01_04.SetActive (false);
			Medal01_05.SetActive (false);
			Medal01_06.SetActive (false);
			Medal01_07.SetActive (false);
			Medal01_08.SetActive (false);
			Medal01_09.SetActive (false);
			Medal01_10.SetActive (false);
			Medal01_11.SetActive (false);
			Medal01_12.SetActive (false);
			Medal01_13.SetActive (false);
			Medal01_14.SetActive (false);
		}
	}
}
