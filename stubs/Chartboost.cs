// Stand-in for the Chartboost ad service (ChartboostSDK). Shows no ad: it prints a line when an
// interstitial is asked to show.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public static readonly CBLocation Default = new CBLocation("Default");
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { }
		public static void showInterstitial(CBLocation location) { Console.WriteLine("interstitial " + location + " shown"); }
	}
}
