using UnityEngine;

public class NewObject : MonoBehaviour
{

	public float TempX;
	public float TempY;
	public float TempZ;
	// Set on the original just before it is copied, so only the copy carries it.
	public bool Copia;

	void Start ()
	{
		Decidir ();	
	}

	void Decidir()
	{
		// The copy made below carries Copia and disables itself, whatever other objects start in
		// between. That way each placed object respawns only once.
		if(Copia)
		{	
			this.transform.gameObject.GetComponent<NewObject> ().enabled = false;
		}
		else if(!Copia == true)
		{
			Copia = true;

			Vector3 change = this.transform.rotation.eulerAngles;
			change.x = TempX;
			change.y = TempY;
			change.z = TempZ;
			
			// The copy gets the TempX, TempY and TempZ rotation and keeps the same position.
			Instantiate(this.transform.gameObject, this.transform.position, Quaternion.Euler(change));
			Destroy(this.transform.gameObject);
		}
	}
}
