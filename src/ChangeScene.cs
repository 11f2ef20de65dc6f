/*
 * Switches to the named scene through SceneManager.LoadScene.
 */
using UnityEngine.SceneManagement;

public class ChangeScene {
	public static void StartChange(string scene,float time){
		SceneManager.LoadScene(scene);
	}
}
