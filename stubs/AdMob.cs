// A plain stand-in for the two ad networks the scripts call: it reaches no network and shows no ad,
// and each call writes one line instead.
using System;

public static class AdNetworkID_Android
{
	public static void LoadAdNetworks() { Console.WriteLine("ad networks loaded"); }
}

public static class AdMob
{
	public static void showInterstitial() { Console.WriteLine("ad: interstitial shown"); }
}
