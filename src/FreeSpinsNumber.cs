/*
 * Every frame copies FacebookManager's NumberVictory and NumberGameOver strings into two badge
 * labels. An empty string hides a label, and "1" or "2" shows it with that digit. Any other value
 * leaves that label's visibility and text as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeSpinsNumber : MonoBehaviour {

	public Text NumberVIctory;
	public Text NumberGameOver;


	// Update is called once per frame
	void Update ()
	{ 
		if ( FacebookManager.Instance.NumberVictory == string.Empty ) 
		{ 
			NumberVIctory.gameObject.SetActive( false );
		} 

		if ( FacebookManager.Instance.NumberVictory == "1" ) 
		{  
			NumberVIctory.gameObject.SetActive( true ); 
			NumberVIctory.text = "1";
		}	

		if ( FacebookManager.Instance.NumberVictory == "2" ) 
		{  
			NumberVIctory.gameObject.SetActive( true ); 
			NumberVIctory.text = "2";
		}	




		if ( FacebookManager.Instance.NumberGameOver == string.Empty ) 
		{ 
			NumberGameOver.gameObject.SetActive( false );
		} 
		
		if ( FacebookManager.Instance.NumberGameOver == "1" ) 
		{  
			NumberGameOver.gameObject.SetActive( true ); 
			NumberGameOver.text = "1";
		}	
		
		if ( FacebookManager.Instance.NumberGameOver == "2" ) 
		{  
			NumberGameOver.gameObject.SetActive( true ); 
			NumberGameOver.text = "2";
		}	

	}
}
