// Stand-in for the ad service's AdsController: no ads, it only says on the console what it would
// show.
using System;

public class AdsController {
	public static void ShowAdmobInterstitial () {
		Console.WriteLine("Ad stand-in: interstitial shown");
	}
}
