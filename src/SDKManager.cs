/// <summary>
/// One shared instance: a paid purchase calls BuySucceeded, a finished reward ad calls
/// OnRewardAdCompleted, and when no ad is ready the component's object gets OnAdNoAvailable
/// instead.
/// </summary>
public class SDKManager {
	private static SDKManager instance=new SDKManager();
	public static SDKManager Instance(){
		return instance;
	}
	public void BillItem(SDKComponent component,string productKey){
		if(AppStore.Purchase(productKey)){
			component.BuySucceeded();
		}
	}
	public void WatchRewardAd(SDKComponent component){
		if(!AdNetwork.ready){
			component.gameObject.SendMessage("OnAdNoAvailable");
		}
		else if(AdNetwork.ShowRewardAd()){
			component.OnRewardAdCompleted();
		}
	}
}
