using UnityEngine;

public class stag1 : MonoBehaviour {

	public GameObject animal;
	public GameObject player;
	public float distance = 5.0F; 

	// Use this for initialization
	void Start () {
		
	}
	private bool iswaiting = true;
	// Update is called once per frame
	void Update () {
		if (iswaiting)
		{
			// Fires at or inside the range; clearing the flag makes it happen only once.
			if ( Vector3.Distance(animal.transform.position,player.transform.position) <= distance )
			{
				print("Distance Match");
				GameObject.Find("STAG1").SendMessage("StartMove");
				iswaiting=false;
			}
		}
	}
}
