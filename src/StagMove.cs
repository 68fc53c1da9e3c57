using UnityEngine;

public class StagMove : MonoBehaviour {

	public float speed = 10.0F;
	public bool ismoving = false;

	// Use this for initialization
	void Start () {

	}

	// stag1 to stag5 and MainMenu send this to set the stag running.
	void StartMove()
	{
		ismoving = true;
	}

	// Update is called once per frame
	void Update () {
		if (ismoving)
		{
			// Runs forward along z, in units a second of game time.
			transform.position += Vector3.forward * (speed * Time.deltaTime);
		}
	}
}
