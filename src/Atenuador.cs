/*
 * Makes the sprite pulse: a coroutine lowers its alpha by 0.1 every 0.05 seconds down to
 * MinOpacity, raises it back to MaxOpacity, then repeats, keeping the RGB at white.
 */
using UnityEngine;
using System.Collections;

public class Atenuador : MonoBehaviour 
{
	SpriteRenderer ren;
	public float MaxOpacity = 1f;
	public float MinOpacity = .5f;

	// Use this for initialization
	void Start () 
	{
		ren = this.transform.gameObject.GetComponent<SpriteRenderer>();
		StartCoroutine(Variador());
	}

	IEnumerator Variador()
	{
		while(ren.color.a > MinOpacity)
		{
			ren.color = new Color(1f,1f,1f,ren.color.a - 0.1f);
			yield return new WaitForSeconds(0.05f);
		}
		while(ren.color.a < MaxOpacity)
		{
			ren.color = new Color(1f,1f,1f,ren.color.a + 0.1f);
			yield return new WaitForSeconds(0.05f);
		}
		StartCoroutine(Variador());
	}

}
