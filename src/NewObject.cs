using UnityEngine;

public class NewObject : MonoBehaviour
{

	public float TempX;
	public float TempY;
	public float TempZ;

	void Start ()
	{
		Decidir ();	
	}

	void Decidir()
	{
		// The flag alternates, so the copy made below sees it set, disables itself and clears it.
		// That way each placed object respawns only once.
		if(FacebookManager.Instance.NewObject)
		{	
			this.transform.gameObject.GetComponent<NewObject> ().enabled = false;
			FacebookManager.Instance.NewObject = false;		
		}
		else if(!FacebookManager.Instance.NewObject == true)
		{
			FacebookManager.Instance.NewObject = true;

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
