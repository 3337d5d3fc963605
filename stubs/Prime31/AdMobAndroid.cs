// Stand-in for Prime31's AdMob plug-in (not its code). No ad network here: it logs each call, and
// an interstitial is ready from its request until it is shown.
using UnityEngine;

namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool ready;

		public static void requestInterstital(string unitId)
		{
			Debug.Log("AdMob: interstitial requested");
			ready = true;
		}

		public static bool isInterstitalReady() { return ready; }

		public static void displayInterstital()
		{
			Debug.Log("AdMob: interstitial shown");
			ready = false;
		}
	}
}
