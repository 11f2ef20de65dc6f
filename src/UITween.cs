/*
 * Each instance registers under its object's name on Awake, a later one replacing an earlier; the
 * static calls activate or deactivate that object by name, and an unregistered name throws
 * KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITween : MonoBehaviour {
	private static Dictionary<string,UITween> tweens=new Dictionary<string,UITween>();
	void Awake(){
		tweens[gameObject.name]=this;
	}
	public static void ShowTween(string name){
		tweens[name].gameObject.SetActive(true);
	}
	public static void HideTween(string name){
		tweens[name].gameObject.SetActive(false);
	}
	public static void SetTweenTarget(string name){
		ShowTween(name);
	}
	public static void SetTweenHide(string name){
		HideTween(name);
	}
}
