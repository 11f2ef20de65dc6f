/*
 * Runs the garage screen where the player browses cars, unlocks them, picks paint, wheels and
 * boards, upgrades stats and starts a race. Start loads every Car-schema record into cars, creates
 * one showcase model per record under busSpace, and selects the index matching the user's saved
 * car. cars and carShows share that index, and nowCar points into both. Nearly every action ends
 * with FreashPage, which rebuilds the buttons, lock overlay, item lists, prices and stat sliders
 * from cars[nowCar]. Purchase and rewarded-ad results return through the SDKComponent overrides,
 * and item choices arrive as notifications registered in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameDataEditor;
using DarkTonic.MasterAudio;

public class Garage : SDKComponent {

	/// <summary>
	/// Index into both cars and carShows. OnLeft and OnRight keep it between 0 and cars.Count-1.
	/// </summary>
	public int nowCar;
	public Transform busSpace;
	public Transform ccamera;
	public GameObject rightButton;
	public GameObject leftButton;
	public List<GDECarData> cars=new List<GDECarData>();
	public Text carNeedMoney;
	public ItemListCtrl paints;
	public ItemListCtrl wheels;
	public ItemListCtrl borads;
	public List<GameObject> carShows=new List<GameObject>();
	public Slider speedLevel;
	public Slider speedMaxLevel;
	public Slider handlLevel;
	public Slider handlMaxLevel;
	public Image levelImage;
	public Text upDateNeedMoney;
	public Text fullDateNeedMoney;
	/// <summary>
	/// Tracks whether the CarLock tween is up, so FreashPage shows or hides it only when the lock
	/// state changes.
	/// </summary>
	private bool isnowPageLock=false;
	public GameObject daily;
	void Start(){
		SetMode ();
		List<string> carKeys=Main.Sington ().GetKeysBySchema ("Car");
		for(int i=0;i<carKeys.Count;i++){
			GDECarData car;
			GDEDataManager.DataDictionary.TryGetCustom(carKeys[i],out car);
			cars.Add(car);
		}
		for(int i=0;i<cars.Count;i++){
			GameObject bus=Instantiate(Resources.Load("ShowBus/"+cars[i].toshow)) as GameObject;
			bus.transform.SetParent(busSpace,false);
			carShows.Add(bus);
			// If no key matches the saved car, nowCar keeps its inspector value.
			if(cars[i].Key==Main.Sington().GetUserData().nowcar){
				nowCar=i;	
			}
		}
		FreashPage ();
		PaintClick ();
		// Each registered name matches a private handler below, which reads the posting
		// ItemBuyButton from note.sender.
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeColor");
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeWheel");
		NotificationCenter.DefaultCenter.AddObserver(this,"ChangeBoard");

		if(!DailyBonusCtrl.IsGot()){
			daily.SetActive(true);
		}
	}
	public GameObject cashButtonUnlockCar;
	public GameObject watchAdUnlockCar;
	public GameObject realButtonUnlockCar;
	public Text realText;

	public void OnRealMoneyBuy(){
		SDKManager.Instance().BillItem(this, GetNowCar().buycarkeykey);
	}

	public void OnAdNoAvailable(){		
		InfoWindowsCtrl.AddInfo (this.gameObject, "Please check your internet connection!", string.Empty, true, string.Empty);		
	}

	/// <summary>
	/// Called after an in-app purchase. A locked car becomes unlocked, and an already unlocked car
	/// jumps straight to the top level 5.
	/// </summary>
	public override void BuySucceeded() {
		if(cars[nowCar].isunlcok==false){
			cars[nowCar].isunlcok=true;
			FreashPage();	
			MasterAudio.PlaySound("Buy");
		}
		else{
			cars[nowCar].nowLevel=5;
			FreashPage();	
			MasterAudio.PlaySound("upgrade");
		}
	}
		
	private void ChangeColor(NotificationCenter.Notification note){
		// The sender is cast to ItemBuyButton, so only such buttons may post this name.
		// FreashPartyBusSurface is then posted so listeners can redraw the surface.
		GetNowCar().nowpaint=((ItemBuyButton)(note.sender)).data;
		NotificationCenter.DefaultCenter.PostNotification(this,"FreashPartyBusSurface");
		MasterAudio.PlaySound("Paint");
	}
	private void ChangeWheel(NotificationCenter.Notification note){
		GetNowCar().nowwheel=((ItemBuyButton)(note.sender)).data;
		NotificationCenter.DefaultCenter.PostNotification(this,"FreashPartyBusSurface");
		MasterAudio.PlaySound("WheelUpdate");
	}
	private void ChangeBoard(NotificationCenter.Notification note){
		GetNowCar().nowborad=((ItemBuyButton)(note.sender)).data;
		NotificationCenter.DefaultCenter.PostNotification(this,"FreashPartyBusSurface");
		MasterAudio.PlaySound("WheelUpdate");
	}

	public GDECarData GetNowCar(){
		return cars[nowCar];
	}
	/// <summary>
	/// Freshs the page.
	/// </summary>
	private void FreashPage(){
		//车数量的问题(左右切换)
		if(nowCar==0){
			leftButton.SetActive(false);
		}
		else{
			leftButton.SetActive(true);
		}
		if(nowCar==cars.Count-1){
			rightButton.SetActive(false);
		}
		else{
			rightButton.SetActive(true);		
		}
		//是否解锁的问题
		for(int i=0;i<carShows.Count;i++){
			carShows[i].gameObject.SetActive(false);
		}
		// Only the selected car's showcase model stays active.
		carShows[nowCar].gameObject.SetActive(true);
		if(cars[nowCar].isunlcok==true){
			if(isnowPageLock){
				UITween.SetTweenHide("CarLock");
				isnowPageLock=false;
			}
		}
		else{	
			if(!isnowPageLock){
				UITween.SetTweenTarget("CarLock");
				isnowPageLock=true;
			}
			// Posted on every refresh of a locked car, even when the lock overlay was already up.
			NotificationCenter.DefaultCenter.PostNotification(this,"ResetCamera");
		}
		//车的物品列表重建
		paints.CreatList(cars[nowCar].paint_list);
		wheels.CreatList(cars[nowCar].wheel_list);
		borads.CreatList(cars[nowCar].borad_list);
		//******************
		//升级界面部分
		//******************
		//资金问题解决
		upDateNeedMoney.text=string.Empty+cars[nowCar].upDateMoney;
		fullDateNeedMoney.text="$0.99";
		// Level 5 is the top level, and at or above it the upgrade button is masked.
		if(cars[nowCar].nowLevel>=5){
			UITween.SetTweenTarget("UpgradeButtonMask");
		}
		else{
			UITween.SetTweenHide("UpgradeButtonMask");
		}
		//属性问题解决
		float speedNow=cars[nowCar].speed+cars[nowCar].nowLevel*cars[nowCar].speedAdd;
		float speedMax=cars[nowCar].speed+5*cars[nowCar].speedAdd;
		float handlNow=cars[nowCar].handl+cars[nowCar].nowLevel*cars[nowCar].handlAdd;
		float handlMax=cars[nowCar].handl+5*cars[nowCar].handlAdd;
		speedLevel.value=speedNow/90f;
		speedMaxLevel.value=speedMax/90f;
		handlLevel.value=handlNow/50f;
		handlMaxLevel.value=handlMax/50f;
		// At level 3, for example, the image fills to 0.6.
		levelImage.fillAmount=cars[nowCar].nowLevel/5f;
		carNeedMoney.text=string.Empty+cars[nowCar].money;
		// The car at index 1 is unlocked by watching an ad instead of paying cash or real money.
		if (nowCar==1){
			cashButtonUnlockCar.SetActive(false);
			watchAdUnlockCar.SetActive(true);
			realButtonUnlockCar.SetActive(false);
		} else {
			cashButtonUnlockCar.SetActive(true);
			realButtonUnlockCar.SetActive(true);
			realText.text = GetNowCar().buycarneedrealmoney;
			watchAdUnlockCar.SetActive(false);
		}

		// A car priced at 0 shows the OnlyMoney tween.
		if (cars [nowCar].money == 0) {
			UITween.ShowTween ("OnlyMoney");
		} else {
			UITween.HideTween("OnlyMoney");
		}
	}
	public void OnFullUpdate(){
		SDKManager.Instance().WatchRewardAd(this);
	}
		
	public override void OnRewardAdCompleted() {
		// Each completed rewarded ad adds one level.
		cars[nowCar].nowLevel++;
		FreashPage();

		MasterAudio.PlaySound("upgrade");
	}

	public void OnClickUpdate(){
		// The string UpgradeYes names the private method below that handles the confirmation.
		InfoWindowsCtrl.AddInfo(this.gameObject,
			"Do you wanna upgrade this vehicle?", "UpgradeYes", false, string.Empty);
	}

	public void OnClickWatchAdUnlockItem() {
		cars[nowCar].isunlcok = true;
		FreashPage();
	}

	private void UpgradeYes() {
		// Cash is checked and deducted on the shared user data before the level rises. Otherwise a
		// dialog offers the shop through GoShop.
		if (Main.Sington().GetUserData().money >= cars[nowCar].upDateMoney) {
			Main.Sington().GetUserData().money -= cars[nowCar].upDateMoney;
			cars[nowCar].nowLevel++;
			FreashPage();

			MasterAudio.PlaySound("upgrade");
		}
		else {
			InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop", false, string.Empty);
		}
	}

	public void BuyCar(){
		InfoWindowsCtrl.AddInfo(this.gameObject,
			"Do you wanna buy this vehicle?", "BuyCarYes", false, string.Empty);
	}

	private void BuyCarYes() {
		// Buying a car follows the same check-and-deduct path as upgrading, using the car's money
		// price.
		if (Main.Sington ().GetUserData ().money >= cars [nowCar].money) {
			Main.Sington ().GetUserData ().money -= cars [nowCar].money;
			cars [nowCar].isunlcok = true;
			FreashPage ();
			MasterAudio.PlaySound("Buy");
		} else {
			InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop", false, string.Empty);
		}
	}

	private void GoShop(){
		ChangeScene.StartChange ("Shop", 2f);
	}

	public void OnLeft(){
		nowCar--;
		// Clamps at the first car.
		if(nowCar<0){
			nowCar=0;
		}
		FreashPage();
	}
	public void OnRight(){
		nowCar++;
		// Stepping past the last car steps back, so nowCar stays at cars.Count-1.
		if(nowCar==cars.Count){
			nowCar--;
		}
		FreashPage();
	}
	public ThreeStateButton paintButton;
	public ThreeStateButton wheelButton;
	public ThreeStateButton upgradeButton;
	/// <summary>
	/// The three tab methods each show one panel, hide the other two and mark the matching
	/// ThreeStateButton as chosen. Start opens the paint tab.
	/// </summary>
	public void UpgradeClick(){
		UITween.HideTween("PaintBanner");
		UITween.HideTween("WheelBanner");
		UITween.ShowTween("UpgradeButton");
		upgradeButton.SetChoosed(true);
		paintButton.SetChoosed(false);
		wheelButton.SetChoosed(false);
	}
	public void PaintClick(){
		UITween.ShowTween("PaintBanner");
		UITween.HideTween("WheelBanner");
		UITween.HideTween("UpgradeButton");
		upgradeButton.SetChoosed(false);
		paintButton.SetChoosed(true);
		wheelButton.SetChoosed(false);
	}
	public void WheelClick(){
		UITween.HideTween("PaintBanner");
		UITween.ShowTween("WheelBanner");
		UITween.HideTween("UpgradeButton");
		upgradeButton.SetChoosed(false);
		paintButton.SetChoosed(false);
		wheelButton.SetChoosed(true);
	}
	public void BoardClick (){

	}
	public GameObject oilPanel;
	public void SetMode(){
		// The oil panel is shown only in free mode.
		if(ModeInfo.GetSington().IsInFreeMode()){
			oilPanel.SetActive(true);
		}
		else{
			oilPanel.SetActive(false);
		}
	}
	public void Play(){
		if (ModeInfo.GetSington().IsInFreeMode()) {
			// In free mode a race needs OilPesent above 1. Otherwise OnBuyOil is posted and the
			// race does not start.
			if (OilAdder.GetSington().OilPesent() > 1f) {
				// DelayPlay runs 0.1 seconds later through Unity's Invoke by name.
				Invoke("DelayPlay",0.1f);
			}
			else{
				NotificationCenter.DefaultCenter.PostNotification(this,"OnBuyOil");
			}
		}
		else{
			Invoke("DelayPlay",0.1f);
		}

	}
	private void DelayPlay(){
		// Saving the key here is what lets Start reselect this car on the next visit.
		Main.Sington().GetUserData().nowcar = GetNowCar().Key;
		Loading.LoadScene("ingame","Loading");
	}

	public void OnBack(){
		// Free mode returns to Cover, and the other mode returns to LevelSelect.
		if(ModeInfo.GetSington().IsInFreeMode()){
			ChangeScene.StartChange("Cover",2f);
		}
		else{
			ChangeScene.StartChange("LevelSelect",2f);		
		}
	}
}
