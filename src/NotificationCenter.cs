/*
 * Maps names to observers in the order they were added; posting a name sends each observer's
 * object a message of that same name with a Notification holding the sender, so a component added
 * twice hears it twice.
 */
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter {
	public static NotificationCenter DefaultCenter=new NotificationCenter();
	private Dictionary<string,List<Component>> observers=new Dictionary<string,List<Component>>();
	public void AddObserver(Component observer,string name){
		observers.TryAdd(name,new List<Component>());
		observers[name].Add(observer);
	}
	// A name that nobody observes goes to nobody.
	public void PostNotification(Component sender,string name){
		List<Component> list;
		if(observers.TryGetValue(name,out list)){
			foreach(Component observer in list){
				observer.gameObject.SendMessage(name,new Notification{sender=sender});
			}
		}
	}
	public class Notification {
		public Component sender;
	}
}
