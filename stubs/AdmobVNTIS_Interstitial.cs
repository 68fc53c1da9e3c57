// Stand-in for the AdMob interstitial plug-in, an ad service that can't be had here: it prints
// that an interstitial was asked for, and no ad is fetched.
using System;

public class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately ()
	{
		Console.WriteLine ("interstitial asked for");
	}
}
