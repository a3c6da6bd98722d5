/*
 * Shows, for each of ten levels, how many of three star objects are lit, using star counts saved
 * in PlayerPrefs under the keys Star02_01 to Star02_10. Start, and RevisarInfoStars2 whenever it
 * is called, create any missing key with 0 and copy the saved counts into private fields. Update
 * runs every frame and turns each level's A, B and C renderers on or off from its cached count,
 * but only while StarsActive is set by ActivarStars02. After DesactivarStars02, all thirty
 * renderers are switched off every frame. A saved count that changes after loading is not drawn
 * until RevisarInfoStars2 runs again.
 */
using UnityEngine;

/// <summary>
/// Update dereferences these fields and their Renderer components every frame, so each of the
/// thirty fields must be assigned to an object that has a Renderer. Otherwise that frame's update
/// throws before it finishes.
/// </summary>
public class ConteoEstrellasPack02 : MonoBehaviour {
	/* Nivel 1 Pack 2 */
	
	public GameObject Star02_01_A;
	/// <summary>
	/// For every level the three objects fill in order: A is lit for a count of 1 or more, B for 2
	/// or more, and C only for 3.
	/// </summary>
	public GameObject Star02_01_B;
	public GameObject Star02_01_C;
	
	/* Nivel 2 Pack 2 */
	
	public GameObject Star02_02_A;
	public GameObject Star02_02_B;
	public GameObject Star02_02_C;
	
	/* Nivel 3 Pack 2 */
	
	public GameObject Star02_03_A;
	public GameObject Star02_03_B;
	public GameObject Star02_03_C;
	
	/* Nivel 4 Pack 2 */
	
	public GameObject Star02_04_A;
	public GameObject Star02_04_B;
	public GameObject Star02_04_C;
	
	/* Nivel 5 Pack 2 */
	
	public GameObject Star02_05_A;
	public GameObject Star02_05_B;
	public GameObject Star02_05_C;
	
	/* Nivel 6 Pack 2 */
	
	public GameObject Star02_06_A;
	public GameObject Star02_06_B;
	public GameObject Star02_06_C;
	
	/* Nivel 7 Pack 2 */
	
	public GameObject Star02_07_A;
	public GameObject Star02_07_B;
	public GameObject Star02_07_C;
	
	/* Nivel 8 Pack 2 */
	
	public GameObject Star02_08_A;
	public GameObject Star02_08_B;
	public GameObject Star02_08_C;
	
	/* Nivel 9 Pack 2 */
	
	public GameObject Star02_09_A;
	public GameObject Star02_09_B;
	public GameObject Star02_09_C;
	
	/* Nivel 10 Pack 2 */
	
	public GameObject Star02_10_A;
	/// <summary>
	/// Like the other levels, these objects are only read by Update. Nothing here moves, creates or
	/// destroys them; only their Renderer.enabled flag changes.
	/// </summary>
	public GameObject Star02_10_B;
	public GameObject Star02_10_C;

	
	
	/* Private Variables */
	
	private int Star02_01;
	/// <summary>
	/// Together with Star02_01, these ten ints cache the saved star count of each level, expected
	/// to be 0 to 3. They are written only in Start and RevisarInfoStars2, and read only in Update.
	/// </summary>
	private int Star02_02;
	private int Star02_03;
	private int Star02_04;
	private int Star02_05;
	private int Star02_06;
	private int Star02_07;
	private int Star02_08;
	private int Star02_09;
	private int Star02_10;
	/// <summary>
	/// Defaults to false, so every star stays hidden until ActivarStars02 is called, even when
	/// counts are saved.
	/// </summary>
	private bool StarsActive;
	
	
	
	/* Info Pack 2 */
	
	void Start () {
		// Unity runs Start once, before this component's first Update, so the counts are loaded
		// before any frame draws stars.
		if(!PlayerPrefs.HasKey("Star02_01")){
			// Writes 0 only when the key is absent, so an existing count is never overwritten.
			// Afterwards the key exists for any later HasKey check, and the GetInt that follows
			// returns that 0.
			PlayerPrefs.SetInt("Star02_01", 0);
		}
		
		// GetInt returns the stored integer as it is. Nothing here clamps it to 0..3, so an
		// out-of-range saved value reaches Update unchanged.
		Star02_01 = PlayerPrefs.GetInt("Star02_01");
		
		if(!PlayerPrefs.HasKey("Star02_02")){
			PlayerPrefs.SetInt("Star02_02", 0);
		}
		
		Star02_02 = PlayerPrefs.GetInt("Star02_02");
		
		if(!PlayerPrefs.HasKey("Star02_03")){
			PlayerPrefs.SetInt("Star02_03", 0);
		}
		
		Star02_03 = PlayerPrefs.GetInt("Star02_03");
		
		if(!PlayerPrefs.HasKey("Star02_04")){
			PlayerPrefs.SetInt("Star02_04", 0);
		}
		
		Star02_04 = PlayerPrefs.GetInt("Star02_04");
		
		if(!PlayerPrefs.HasKey("Star02_05")){
			PlayerPrefs.SetInt("Star02_05", 0);
		}
		
		Star02_05 = PlayerPrefs.GetInt("Star02_05");
		
		if(!PlayerPrefs.HasKey("Star02_06")){
			PlayerPrefs.SetInt("Star02_06", 0);
		}
		
		Star02_06 = PlayerPrefs.GetInt("Star02_06");
		
		if(!PlayerPrefs.HasKey("Star02_07")){
			PlayerPrefs.SetInt("Star02_07", 0);
		}
		
		Star02_07 = PlayerPrefs.GetInt("Star02_07");
		
		if(!PlayerPrefs.HasKey("Star02_08")){
			PlayerPrefs.SetInt("Star02_08", 0);
		}
		
		Star02_08 = PlayerPrefs.GetInt("Star02_08");
		
		if(!PlayerPrefs.HasKey("Star02_09")){
			PlayerPrefs.SetInt("Star02_09", 0);
		}
		
		Star02_09 = PlayerPrefs.GetInt("Star02_09");
		
		if(!PlayerPrefs.HasKey("Star02_10")){
			PlayerPrefs.SetInt("Star02_10", 0);
		}
		
		// Last of ten identical check-then-read pairs. Keys and fields are matched by the same
		// two-digit level suffix, so adding a level means a new key, a new field, three
		// GameObjects and new blocks in Update.
		Star02_10 = PlayerPrefs.GetInt("Star02_10");
	
	}
	
	/// <summary>
	/// Repeats the loading done in Start step for step. Call it after other code changes any
	/// Star02_XX value so that Update draws the new count, because the cached fields are not
	/// refreshed any other way.
	/// </summary>
	public void RevisarInfoStars2(){
		if(!PlayerPrefs.HasKey("Star02_01")){
			PlayerPrefs.SetInt("Star02_01", 0);
		}
		
		// Unlike Start, this can run at any time, including while StarsActive is false. The new
		// counts are kept and appear on the first frame after ActivarStars02 is called.
		Star02_01 = PlayerPrefs.GetInt("Star02_01");
		
		if(!PlayerPrefs.HasKey("Star02_02")){
			PlayerPrefs.SetInt("Star02_02", 0);
		}
		
		Star02_02 = PlayerPrefs.GetInt("Star02_02");
		
		if(!PlayerPrefs.HasKey("Star02_03")){
			PlayerPrefs.SetInt("Star02_03", 0);
		}
		
		Star02_03 = PlayerPrefs.GetInt("Star02_03");
		
		if(!PlayerPrefs.HasKey("Star02_04")){
			PlayerPrefs.SetInt("Star02_04", 0);
		}
		
		Star02_04 = PlayerPrefs.GetInt("Star02_04");
		
		if(!PlayerPrefs.HasKey("Star02_05")){
			PlayerPrefs.SetInt("Star02_05", 0);
		}
		
		Star02_05 = PlayerPrefs.GetInt("Star02_05");
		
		if(!PlayerPrefs.HasKey("Star02_06")){
			PlayerPrefs.SetInt("Star02_06", 0);
		}
		
		Star02_06 = PlayerPrefs.GetInt("Star02_06");
		
		if(!PlayerPrefs.HasKey("Star02_07")){
			PlayerPrefs.SetInt("Star02_07", 0);
		}
		
		Star02_07 = PlayerPrefs.GetInt("Star02_07");
		
		if(!PlayerPrefs.HasKey("Star02_08")){
			PlayerPrefs.SetInt("Star02_08", 0);
		}
		
		Star02_08 = PlayerPrefs.GetInt("Star02_08");
		
		if(!PlayerPrefs.HasKey("Star02_09")){
			PlayerPrefs.SetInt("Star02_09", 0);
		}
		
		Star02_09 = PlayerPrefs.GetInt("Star02_09");
		
		if(!PlayerPrefs.HasKey("Star02_10")){
			PlayerPrefs.SetInt("Star02_10", 0);
		}
		
		Star02_10 = PlayerPrefs.GetInt("Star02_10");
	}
	
	/// <summary>
	/// Only sets the flag. The renderers change on the next Update, not during this call.
	/// </summary>
	public void ActivarStars02(){
		StarsActive = true;
	}
	
	/// <summary>
	/// The next Update switches all thirty renderers off, and keeps doing so every frame until
	/// ActivarStars02 is called.
	/// </summary>
	public void DesactivarStars02(){
		StarsActive = false;
	}
	
	/* UPDATE */
	
	void Update () {
		// Each level is handled by four separate if tests on its count instead of an else chain,
		// and exactly one matches for 0 to 3. A value such as 4 or -1 matches none, so that
		// level's three renderers keep whatever state an earlier frame left, for example all off
		// after a frame spent inactive.
		if(StarsActive){
		
			/* Nivel 01 Pack 2 */
			
			if(Star02_01 == 0){
				// Count 0: none of the level's stars is drawn. Renderer.enabled only stops
				// drawing, so the objects stay active and any other components on them keep
				// running.
				Star02_01_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_01 == 1){
				// Example: a saved Star02_01 of 1 lights only A and hides B and C, even if they
				// were shown on the last frame.
				Star02_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_01 == 2){
				// Count 2 lights A and B, and C stays off.
				Star02_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_01_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_01 == 3){
				// Count 3 is the top value handled and shows all three.
				Star02_01_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_01_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_01_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 02 Pack 2 */
			
			if(Star02_02 == 0){
				// transform.gameObject resolves back to the same object the field holds, so each
				// of these lines is a GetComponent lookup on that object, repeated every frame.
				Star02_02_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_02 == 1){
				Star02_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_02 == 2){
				Star02_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_02_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_02 == 3){
				Star02_02_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_02_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_02_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 03 Pack 2 */
			
			if(Star02_03 == 0){
				Star02_03_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_03 == 1){
				Star02_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_03 == 2){
				Star02_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_03_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_03 == 3){
				Star02_03_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_03_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_03_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 04 Pack 2 */
			
			if(Star02_04 == 0){
				Star02_04_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_04 == 1){
				Star02_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_04 == 2){
				Star02_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_04_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_04 == 3){
				Star02_04_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_04_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_04_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 05 Pack 2 */
			
			if(Star02_05 == 0){
				Star02_05_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_05 == 1){
				Star02_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_05 == 2){
				Star02_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_05_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_05 == 3){
				Star02_05_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_05_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_05_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 06 Pack 2 */
			
			if(Star02_06 == 0){
				Star02_06_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_06 == 1){
				Star02_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_06 == 2){
				Star02_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_06_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_06 == 3){
				Star02_06_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_06_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_06_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 07 Pack 2 */
			
			if(Star02_07 == 0){
				Star02_07_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_07 == 1){
				Star02_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_07 == 2){
				Star02_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_07_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_07 == 3){
				Star02_07_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_07_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_07_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 08 Pack 2 */
			
			if(Star02_08 == 0){
				Star02_08_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_08 == 1){
				Star02_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_08 == 2){
				Star02_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_08_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_08 == 3){
				Star02_08_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_08_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_08_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 09 Pack 2 */
			
			if(Star02_09 == 0){
				Star02_09_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_09 == 1){
				Star02_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_09 == 2){
				Star02_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_09_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_09 == 3){
				Star02_09_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_09_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_09_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
			/* Nivel 10 Pack 2 */
			
			if(Star02_10 == 0){
				Star02_10_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_10 == 1){
				Star02_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
				Star02_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_10 == 2){
				Star02_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_10_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			}
			if(Star02_10 == 3){
				// Level 10 is the last block. The active branch never changes StarsActive or the
				// counts, so the same state is redrawn every frame until the flag or the cache
				// changes.
				Star02_10_A.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_10_B.transform.gameObject.GetComponent<Renderer>().enabled = true;
				Star02_10_C.transform.gameObject.GetComponent<Renderer>().enabled = true;
			}
			
		}
		
		// Tested separately after the active block instead of as an else. Nothing in between
		// changes StarsActive, so exactly one of the two blocks runs per frame.
		if(!StarsActive){
			// Hides every star whatever the cached counts are. The counts are left as loaded, so
			// reactivating shows the same counts again without reloading.
			Star02_01_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_01_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_01_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_02_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_02_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_02_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_03_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_03_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_03_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_04_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_04_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_04_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_05_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_05_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_05_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_06_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_06_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_06_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_07_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_07_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_07_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_08_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_08_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_08_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			Star02_09_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_09_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_09_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
			
			// This block repeats every frame while inactive, so a renderer enabled by other code
			// is turned off again by the next Update.
			Star02_10_A.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_10_B.transform.gameObject.GetComponent<Renderer>().enabled = false;
			Star02_10_C.transform.gameObject.GetComponent<Renderer>().enabled = false;
		}
	}
}
