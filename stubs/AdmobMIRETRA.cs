// Stand-in for the ad components (banner and interstitial): no ads are shown; each keeps what it
// was asked and writes it as a line.
using System;
using UnityEngine;

public class AdmobMIRETRA : MonoBehaviour {

	public bool bannerShown;

	public void showBanner () {
		bannerShown = true;
		Console.WriteLine ("banner: shown");
	}

	public void hideBanner () {
		bannerShown = false;
		Console.WriteLine ("banner: hidden");
	}
}

public class AdmobMIRETRA_Interstitial : MonoBehaviour {

	public int shown, loaded;

	public void showInterstitial () {
		shown++;
		Console.WriteLine ("interstitial: shown");
	}

	public void prepareInterstitial () {
		loaded++;
	}
}
