// Stand-in for the StartApp ad SDK, an ad service that can't be had here: it prints the banner
// that is asked for, and no ad is fetched.
using System;

namespace StartApp
{
	public class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC, THREED }

		public enum BannerPosition { BOTTOM }

		public static void addBanner (BannerType type, BannerPosition position)
		{
			Console.WriteLine ("banner " + type + " at " + position + " asked for");
		}
	}
}
