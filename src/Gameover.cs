using UnityEngine;

public class Gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

/// <summary>
/// Only logs a message; it neither pauses play nor shows a panel.
/// </summary>
void OnTriggerEnter (Collider coll)
{
			if (coll.gameObject.name == "L1") {
					print ("Game Over");
			
			}

	}

}
