/*
 * Plays Android native audio clips chosen by the LazerBig, LazerSmall, ShootShort and Rocket
 * flags, using file IDs held by FacebookManager. Update plays them only when PlaySound is raised,
 * the object has entered an AudioArea trigger and the game is not over. Touching a GameOver-tagged
 * trigger destroys the object.
 */
using UnityEngine;

public class PlayAudio : MonoBehaviour {

	//Validaciones
	public bool LazerBig;
	private int SoundIDLazerBig;

	public bool LazerSmall;
	private int SoundIDLazerSmall;

	public bool ShootShort;
	private int SoundIDShootShort;

	public bool Rocket;
	private int SoundIDRocket;

	public bool PlaySound;
	public bool ReStartSound;
	public bool CanPlay;
	private bool SoundPlayable = true;
	


	// Update is called once per frame
	void Update () {

		if (PlaySound && SoundPlayable && CanPlay && !FacebookManager.Instance.GameOver) 
		{
			if (LazerBig)
			{
				SoundIDLazerBig = AndroidNativeAudio.play(FacebookManager.Instance.FileIDLazerBig, 1f,-1f, 1, 0, 1f );
			}

			if (LazerSmall)
			{
				SoundIDLazerSmall = AndroidNativeAudio.play(FacebookManager.Instance.FileIDLazerSmall, 1f,-1f, 1, 0, 1f );
			}

			if (Rocket)
			{
				SoundIDRocket = AndroidNativeAudio.play(FacebookManager.Instance.FileIDRocket, 1f,-1f, 1, 0, 1f );
			}

			if (ShootShort)
			{
				print ("shoot short");
				SoundIDShootShort = AndroidNativeAudio.play(FacebookManager.Instance.FileIDShootShort, 1f,-1f, 1, 0, 1f );
			}


			PlaySound = false;
			// This latch blocks replays even if PlaySound is raised again. Only ReStartSound
			// re-arms it, and it does so on every frame while ReStartSound stays true.
			SoundPlayable = false;
		}

		if (ReStartSound)
		{
			PlaySound = false;
			SoundPlayable = true;
		}

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "AudioArea")
		{
			CanPlay = true;
			print ("can play = "+CanPlay);
		}

		if (other.tag == "GameOver")
		{
			CanPlay = false;
			Destroy(transform.gameObject);
			print ("can play = "+CanPlay);

		}
	}
}
