/*
 * Each time the object is enabled, shows its sprite when FacebookManager.Instance.Vibrar is 1 and
 * hides it when Vibrar is 0; any other value leaves the sprite unchanged.
 */
using UnityEngine;
 
public class Vibrate_On_Off : MonoBehaviour {
 
// Use this for initialization
void OnEnable () {
    if(FacebookManager.Instance.Vibrar==1)
    {
        gameObject.transform.gameObject.GetComponent<SpriteRenderer>().enabled=true;
    }
    
    if(FacebookManager.Instance.Vibrar==0)
    {
        gameObject.transform.gameObject.GetComponent<SpriteRenderer>().enabled=false;
    }
}
 
 
}
