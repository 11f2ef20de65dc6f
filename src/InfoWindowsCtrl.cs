/*
 * One yes/no dialog: Awake keeps the latest instance in a static field, AddInfo replaces its
 * target, methods and text and opens it, hiding the no button when onlyOk, and OnYes or OnNo
 * closes it and sends that answer's method to the target unless the name is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoWindowsCtrl : MonoBehaviour {
	private static InfoWindowsCtrl window;
	public Text info;
	public GameObject noButton;
	private GameObject target;
	private string yesMethod;
	private string noMethod;
	void Awake(){
		window=this;
	}
	public static void AddInfo(GameObject target,string text,string yesMethod,bool onlyOk,string noMethod){
		window.target=target;
		window.yesMethod=yesMethod;
		window.noMethod=noMethod;
		window.info.text=text;
		window.noButton.SetActive(!onlyOk);
		window.gameObject.SetActive(true);
	}
	public void OnYes(){
		Close(yesMethod);
	}
	public void OnNo(){
		Close(noMethod);
	}
	private void Close(string method){
		gameObject.SetActive(false);
		if(method!=string.Empty){
			target.SendMessage(method);
		}
	}
}
