// Stand-in for the AdMob plugin: keeps which banner shows and whether a video is loaded, writes each
// show and hide to standard output, and calls no network.
using System;

namespace admob {
	public class Admob {
		static Admob instance;
		public AdPosition? banner;
		public bool videoLoaded;

		public static Admob Instance() => instance ?? (instance = new Admob());

		public void initAdmob(string bannerId, string videoId) {
			Console.WriteLine("ad: started with banner " + bannerId + " and video " + videoId);
		}

		public void setTesting(bool testing) {
		}

		public void loadInterstitial() {
			videoLoaded = true;
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY) {
			banner = position;
			Console.WriteLine("ad: banner " + position);
		}

		public void removeBanner() {
			banner = null;
			Console.WriteLine("ad: banner hidden");
		}

		// A video shows once for each load.
		public void showInterstitial() {
			Console.WriteLine(videoLoaded ? "ad: video" : "ad: no video loaded");
			videoLoaded = false;
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT }
}
