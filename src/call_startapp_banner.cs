using UnityEngine;

public class call_startapp_banner : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Same bottom placement as the other banner script, but with the 3D banner type.
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
