// Stand-in for the Adunion ad service (AdunionUnityIns). Shows no ad: it prints a line when a
// full-screen ad is asked to show.
public class AdunionUnityIns
{
	public static readonly AdunionUnityIns Instance = new AdunionUnityIns();
	public void ShowFullScreenAdCs(string location) { System.Console.WriteLine("interstitial " + location + " shown"); }
}
