/*
 * Rebuilds the button list with one child per name, named after it and holding it as data along
 * with this list's current notification, so a duplicate name gives two buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemListCtrl : MonoBehaviour {
	public string notification;
	public List<ItemBuyButton> buttons=new List<ItemBuyButton>();
	public void CreatList(List<string> list){
		buttons.Clear();
		for(int i=0;i<list.Count;i++){
			ItemBuyButton button=new GameObject(list[i]).AddComponent<ItemBuyButton>();
			button.transform.SetParent(transform,false);
			button.data=list[i];
			button.notification=notification;
			buttons.Add(button);
		}
	}
}
