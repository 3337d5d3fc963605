// Stand-in for Unity Ads (not its code). No ad network here: it logs the call.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() { Debug.Log("Unity Ads: ad shown"); }
	}
}
