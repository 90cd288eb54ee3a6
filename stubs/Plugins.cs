// Stand-ins for the plug-ins: the ad SDK shows no ad but logs each call; EasyTween logs its fades.
using UnityEngine;

namespace GssAdSdk
{
	public static class TenlogixAds
	{
		public static void logScreen (string name)
		{
			Debug.Log ("Screen " + name);
		}

		public static void getInterestitial (string placement)
		{
			Debug.Log ("Interstitial ad " + placement);
		}
	}
}

public static class AlternateAdCall
{
	public static void CallInterstitialAd (string placement)
	{
		GssAdSdk.TenlogixAds.getInterestitial (placement);
	}
}

public class EasyTween : Component
{
	bool open;

	public void OpenCloseObjectAnimation ()
	{
		open = !open;
		Debug.Log (gameObject.name + (open ? " opens" : " closes"));
	}
}
