// Unity would load the garage scene and call Garage.Start; this example does that part, then clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using GameDataEditor;

// Any argument equal to free starts free mode; each input line is then acted on and the screen
// reprinted, until input ends.
GarageScene scene=new GarageScene(args.Contains("free"));
Console.WriteLine(scene.Show());
for(string line;(line=Console.ReadLine())!=null;){
	scene.Act(line);
	Console.WriteLine(scene.Show());
}

/// <summary>
/// Stands in for a loaded garage scene: builds what Garage's public fields expect, turns typed
/// words into clicks or messages, and prints one status line.
/// </summary>
public class GarageScene {
	public Garage garage;
	public InfoWindowsCtrl dialog;
	// What Garage shows or hides; it starts hidden.
	private List<GameObject> shown=new List<GameObject>();

	public GarageScene(bool free){
		ModeInfo.GetSington().freeMode=free;
		garage=new GameObject("Garage").AddComponent<Garage>();
		// Each public field of Garage gets an object named after it.
		foreach(FieldInfo field in typeof(Garage).GetFields()){
			GameObject gameObject=new GameObject(field.Name);
			if(field.FieldType==typeof(GameObject)){
				field.SetValue(garage,Hidden(gameObject));
			}
			else if(typeof(Component).IsAssignableFrom(field.FieldType)){
				// AddComponent is generic, so reflection binds the field's runtime type; the
				// component's Awake runs during this call.
				field.SetValue(garage,typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(gameObject,null));
			}
		}
		// UITween.Awake registers each by name, so ShowTween and HideTween find them; they start
		// hidden.
		foreach(string tween in new[]{"CarLock","OnlyMoney","UpgradeButtonMask","PaintBanner","WheelBanner","UpgradeButton"}){
			Hidden(new GameObject(tween)).AddComponent<UITween>();
		}
		// ItemListCtrl.CreatList copies these into each button it makes, so they are set before
		// Start.
		garage.paints.notification="ChangeColor";
		garage.wheels.notification="ChangeWheel";
		garage.borads.notification="ChangeBoard";
		dialog=new GameObject("Dialog").AddComponent<InfoWindowsCtrl>();
		dialog.info=new GameObject("Info").AddComponent<UnityEngine.UI.Text>();
		dialog.noButton=new GameObject("No");
		dialog.gameObject.SetActive(false);
		garage.gameObject.SendMessage("Start");
	}
	private GameObject Hidden(GameObject gameObject){
		gameObject.SetActive(false);
		shown.Add(gameObject);
		return gameObject;
	}
	private IEnumerable<ItemBuyButton> Items(){
		return new[]{garage.paints,garage.wheels,garage.borads}.SelectMany(list=>list.buttons);
	}

	public void Act(string line){
		// While the dialog is open, yes and no answer it; otherwise a line equal to an item's data
		// clicks that button, and any other line is sent to Garage as a method name.
		ItemBuyButton item=Items().FirstOrDefault(button=>button.data==line);
		if(dialog.gameObject.activeSelf&&(line=="yes"||line=="no")){
			dialog.gameObject.SendMessage(line=="yes"?"OnYes":"OnNo");
		}
		else if(item!=null){
			item.OnClick();
		}
		else{
			garage.gameObject.SendMessage(line);
		}
	}

	/// <summary>
	/// Lists the active objects from shown in creation order; an open dialog is appended, with
	/// [yes] alone when its no button is hidden.
	/// </summary>
	public string Show(){
		GDECarData car=garage.GetNowCar();
		string text=$"{car.Key} {(car.isunlcok?"unlocked":"locked")} level {car.nowLevel} cash {Main.Sington().GetUserData().money} price {garage.carNeedMoney.text} real {garage.realText.text} upgrade {garage.upDateNeedMoney.text}"
			+$" speed {garage.speedLevel.value:0.00}/{garage.speedMaxLevel.value:0.00} handling {garage.handlLevel.value:0.00}/{garage.handlMaxLevel.value:0.00} bar {garage.levelImage.fillAmount:0.0}"
			+$" paint {car.nowpaint} wheel {car.nowwheel} board {car.nowborad} items {string.Join(",",Items().Select(button=>button.data))} | {string.Join(" ",shown.Where(gameObject=>gameObject.activeSelf).Select(gameObject=>gameObject.name))}";
		if(dialog.gameObject.activeSelf){
			text+=" | dialog: "+dialog.info.text.Replace("\n"," ")+(dialog.noButton.activeSelf?" [yes/no]":" [yes]");
		}
		return text;
	}
}
