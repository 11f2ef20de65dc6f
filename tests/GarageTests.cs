/*
 * xUnit tests that type lines into a GarageScene and match the printed sounds and the store, ad
 * and scene messages together with the status line. Every scene reads Main's one shared user data,
 * so Open resets the car, cash, oil and bonus day and swaps in a new notification center before
 * building a scene.
 */
using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

public class GarageTests {
	static GameDataEditor.GDEUserData User=>Main.Sington().GetUserData();
	// A new scene on the saved car, with 500 cash, 100 fuel and the bonus not collected.
	static GarageScene Open(string car="bus1",bool free=false){
		User.nowcar=car;
		User.money=500;
		User.oil=100;
		User.dailyday="";
		// Drops observers added for earlier scenes, so a click reaches only this scene's objects.
		NotificationCenter.DefaultCenter=new NotificationCenter();
		return new GarageScene(free);
	}
	// Types the lines; returns what they printed, then the screen.
	static string Type(GarageScene scene,params string[] lines){
		StringWriter output=new StringWriter();
		// Console output stays on this writer, so each call returns only what its own lines
		// printed, followed by the status line.
		Console.SetOut(output);
		Array.ForEach(lines,scene.Act);
		return output+scene.Show();
	}

	[Fact]
	public void OpenShowsTheSavedCar(){
		GarageScene scene=Open("bus3",true);
		Assert.Same(scene.garage.busSpace,scene.garage.carShows[2].transform.parent);
		Assert.Matches("^bus3 locked level 0 cash 500 price 800 real \\$1.99 upgrade 200 speed 0.67/1.00 handling 0.60/1.00 bar 0.0 .* daily .* oilPanel CarLock PaintBanner$",scene.Show());
		// Taking today's bonus makes DailyBonusCtrl.IsGot true, so a normal-mode scene shows
		// neither daily nor oilPanel.
		User.dailyday=DateTime.Today.ToString("yyyy-MM-dd");
		Assert.DoesNotMatch("daily|oilPanel",new GarageScene(false).Show());
	}

	[Fact]
	public void BrowseStopsAtTheEnds(){
		GarageScene scene=Open();
		// Left at the first car stays on bus1; from bus2, two rights reach the last car, bus3.
		Assert.Matches("^bus1 .*\\| rightButton daily cash",Type(scene,"OnLeft"));
		Assert.Matches("^bus2 locked .*\\| rightButton leftButton daily watchAdUnlockCar CarLock",Type(scene,"OnRight"));
		Assert.Matches("^bus3 .*\\| leftButton daily cashButtonUnlockCar realButtonUnlockCar CarLock",Type(scene,"OnRight","OnRight"));
		Assert.DoesNotContain("CarLock",Type(scene,"OnLeft","OnLeft"));
	}

	[Fact]
	public void BuyWithCash(){
		GarageScene scene=Open("bus3");
		// No closes the dialog; with 500 cash against the 800 price, yes then yes leads to the
		// Shop scene, and with 1000 cash the buy leaves 200.
		Assert.Matches("^bus3 locked level 0 cash 500 .*PaintBanner$",Type(scene,"BuyCar","no"));
		Assert.Contains("Load scene Shop",Type(scene,"BuyCar","yes","yes"));
		User.money=1000;
		Assert.Contains("bus3 unlocked level 0 cash 200",Type(scene,"BuyCar","yes"));
	}

	[Fact]
	public void BuyWithRealMoneyOnlyWhenPaid(){
		GarageScene scene=Open("bus3");
		Assert.Contains("bus3 locked",Type(scene,"OnRealMoneyBuy"));
		AppStore.paid=true;
		Assert.Contains("bus3 unlocked level 5",Type(scene,"OnRealMoneyBuy","OnRealMoneyBuy"));
	}

	[Fact]
	public void WatchAdUnlocks(){
		Assert.Contains("bus2 unlocked",Type(Open("bus2"),"OnClickWatchAdUnlockItem"));
	}

	[Fact]
	public void UpgradeWithCashUntilMasked(){
		GarageScene scene=Open();
		Assert.Matches("level 1 cash 400 .* speed 0.50/0.72 handling 0.48/0.80 bar 0.2",Type(scene,"OnClickUpdate","yes"));
		// Jumping to level 4, one more upgrade reaches 5 and shows the mask; with no cash the
		// dialog reports it and the level stays.
		scene.garage.GetNowCar().nowLevel=4;
		Assert.Matches("level 5 cash 300 .*UpgradeButtonMask",Type(scene,"OnClickUpdate","yes"));
		User.money=0;
		Assert.Matches("level 5 cash 0 .*Not enough cash",Type(scene,"OnClickUpdate","yes"));
	}

	[Fact]
	public void UpgradeByRewardAd(){
		GarageScene scene=Open();
		Assert.Contains("bus1 unlocked level 1",Type(scene,"OnFullUpdate"));
		// With no ad ready, SDKManager sends OnAdNoAvailable, and the expected dialog has only a
		// yes button.
		AdNetwork.ready=false;
		Assert.Matches("level 1 .*check your internet connection! \\[yes\\]$",Type(scene,"OnFullUpdate"));
	}

	[Fact]
	public void ItemsSetPaintWheelsAndBoard(){
		Assert.Matches("Sound Paint\\s+Sound WheelUpdate\\s+Sound WheelUpdate\\s+.* paint red wheel chrome board school ",Type(Open(),"red","chrome","school"));
	}

	[Fact]
	public void TabsShowTheirBanner(){
		GarageScene scene=Open();
		Assert.EndsWith("OnlyMoney WheelBanner",Type(scene,"WheelClick"));
		Assert.EndsWith("OnlyMoney UpgradeButton",Type(scene,"UpgradeClick"));
		Assert.True(scene.garage.upgradeButton.choosed&&!scene.garage.paintButton.choosed&&!scene.garage.wheelButton.choosed);
	}

	[Fact]
	public void PlaySavesTheCarAndNeedsFuelInFreeMode(){
		Assert.Matches("Loading\\s+Load scene ingame",Type(Open(),"OnRight","Play"));
		Assert.Equal("bus2",User.nowcar);
		GarageScene scene=Open("bus1",true);
		User.oil=1;
		// Free mode with 1 fuel loads no scene.
		Assert.DoesNotContain("Load",Type(scene,"Play"));
	}

	[Fact]
	public void BackFollowsTheMode(){
		Type(Open(),"OnBack");
		Assert.Equal("LevelSelect",SceneManager.activeScene);
		Assert.Contains("Cover",Type(Open("bus1",true),"OnBack"));
	}
}
