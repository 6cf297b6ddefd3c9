// Stand-in for the ad service's plug-in (namespace admob). The service is not rebuilt: no ad is
// fetched or shown; each request and each showing is printed.
using System;

namespace admob
{
	public class Admob
	{
		private static readonly Admob instance = new Admob();

		private bool ready;

		public static Admob Instance() => instance;

		public bool isInterstitialReady() => this.ready;

		public void loadInterstitial()
		{
			Console.WriteLine("ad: interstitial requested");
			this.ready = true;
		}

		public void showInterstitial()
		{
			Console.WriteLine("ad: interstitial shown");
			this.ready = false;
		}
	}
}
