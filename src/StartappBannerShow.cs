using UnityEngine;

public class StartappBannerShow : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Adds the automatic-type banner once, at screen bottom, when this object starts.
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
