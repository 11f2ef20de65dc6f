/*
 * Base whose two callbacks SDKManager calls; both do nothing unless overridden.
 */
using UnityEngine;

public class SDKComponent : MonoBehaviour {
	public virtual void BuySucceeded(){
	}
	public virtual void OnRewardAdCompleted(){
	}
}
