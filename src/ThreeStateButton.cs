/*
 * Stores whether the button is chosen; SetChoosed only sets the flag.
 */
using UnityEngine;

public class ThreeStateButton : MonoBehaviour {
	public bool choosed;
	public void SetChoosed(bool choosed){
		this.choosed=choosed;
	}
}
