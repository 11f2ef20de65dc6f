// Stand-ins for the app store and the ad network, which are not on this machine.
using System;

// Unpaid; only a test's own call sets paid.
public static class AppStore {
	public static bool paid;
	public static bool Purchase(string productKey){
		Console.WriteLine("Store "+productKey+(paid?" paid":" unpaid"));
		return paid;
	}
}

// Ready, unless a test says otherwise, and watched to its end.
public static class AdNetwork {
	public static bool ready=true;
	public static bool ShowRewardAd(){
		Console.WriteLine("Reward ad watched");
		return true;
	}
}
