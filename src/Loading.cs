/*
 * Loads the loading scene, then the target scene straight after it.
 */
using UnityEngine.SceneManagement;

public class Loading {
	public static void LoadScene(string scene,string loadingScene){
		SceneManager.LoadScene(loadingScene);
		SceneManager.LoadScene(scene);
	}
}
