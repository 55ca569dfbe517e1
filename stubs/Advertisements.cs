// A stand-in for the ad service, which can't be had here: an ad is always ready, and showing one is a line on the console.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool IsReady(){return true;}
		public static void Show(){System.Console.WriteLine("an ad shows");}
	}
}
