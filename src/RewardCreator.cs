/*
 * Spawns rewards. Touching a Generator-tagged trigger disables its own collider, so this fires
 * once, and passes its position with zero rotation to ObsGenerator. Generar rolls locally: 0–25 of
 * 0–99 (26%) gives a reward, 20% of them Rewards[1].
 */
using UnityEngine;

public class RewardCreator : MonoBehaviour {

	public GameObject[] Rewards;

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Generator")
		{
			gameObject.GetComponent<Collider> ().enabled = false;
			Vector3 rot;
			rot = gameObject.transform.rotation.eulerAngles;
			rot.z = 0;
			rot.x = 0;
			rot.y = 0;
			ObsGenerator.Instance.GenerarRecompensa (gameObject.transform.position, Quaternion.Euler(rot));
		}
	}

	void Generar()
	{
			Vector3 rot;
			rot = gameObject.transform.rotation.eulerAngles;
			rot.z = 0;
			rot.x = 0;
			rot.y = 0;
		int gen = Random.Range(0, 100);
		if (gen > 25) 
		{
			Destroy(gameObject);
		}
		else
		{
			int roulette = Random.Range(0, 100);
			if(roulette < 20)
			Instantiate (Rewards[1], gameObject.transform.position, Quaternion.Euler(rot));
			else Instantiate (Rewards[0], gameObject.transform.position, Quaternion.Euler(rot));
		}
	}
}
