using UnityEngine;

public class Spinner : MonoBehaviour {

	public Texture SpinnerTexture;
	public bool isloading = false;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	// LiveMenu and MainMenu send this as they start loading.
	void myload()
	{
		isloading = true;
	}

	void OnGUI()
	{
		if (isloading == true)
		{
			GUI.DrawTexture (new Rect (Screen.width * 0.45f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.1f), SpinnerTexture);
		}
	}
}
