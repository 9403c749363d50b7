// A plain stand-in for the ad banner: Show() only prints that one was asked for.
using UnityEngine;

public class FullScreenBanner:MonoBehaviour {
	public void Show() {
		System.Console.WriteLine("full-screen banner");
	}
}
