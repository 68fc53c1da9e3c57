using UnityEngine;

public class stag3 : MonoBehaviour {
	
	public GameObject animal;
	public GameObject player;
	public float distance = 5.0F; 
	
	// Use this for initialization
	void Start () {
		
	}
	private bool iswaiting = true;
	// Update is called once per frame
	void Update () {
		if (iswaiting) {
			// Triggers at or within distance; the flag then stops any repeat StartMove messages.
			if ( Vector3.Distance(animal.transform.position,player.transform.position) <= distance )
		    {
			print("Distance Match");
			GameObject.Find("STAG3").SendMessage("StartMove");
				iswaiting=false;
		             }

			}
	}
}
