/*
 * A click posts the button's notification name, with the button as sender.
 */
using UnityEngine;

public class ItemBuyButton : MonoBehaviour {
	public string data;
	public string notification;
	public void OnClick(){
		NotificationCenter.DefaultCenter.PostNotification(this,notification);
	}
}
