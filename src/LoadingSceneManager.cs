using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Loads a scene for the menu and game buttons. LoadingScene stays true from the request until the
/// new scene is up, so a second tap meanwhile does nothing.
/// </summary>
public class LoadingSceneManager : MonoBehaviour {

	public bool LoadingScene;

	private static LoadingSceneManager _instance;

	public static LoadingSceneManager Instance
	{
		get
		{
			if(_instance == null)
			{
				GameObject obj = new GameObject("LoadingSceneManager");
				obj.AddComponent<LoadingSceneManager>();
			}
			return _instance;
		}
	}

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		_instance = this;
	}

	// Runs on the caller's object, which the load destroys, so the wait for the new scene runs
	// here on this persistent object.
	public IEnumerator LoadScene (string sceneName)
	{
		if(LoadingScene == false)
		{
			LoadingScene = true;
			SceneManager.LoadScene(sceneName);
			StartCoroutine(EsperarEscena());
		}
		yield return null;
	}

	IEnumerator EsperarEscena ()
	{
		// The load happens at the end of this frame; one frame later the new scene is up.
		yield return null;
		LoadingScene = false;
	}
}
