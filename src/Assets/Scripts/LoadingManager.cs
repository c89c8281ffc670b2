/*
 * Shows a loading screen while the "Testing" scene loads in the background, displaying one of the
 * two picked characters. The sprite fades in as loading progresses, and the scene is allowed to
 * activate once progress reaches 0.9.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour {

	string strProgress = "";
    public SpriteRenderer loadingSprite;
	public Text LoadingText;

	private static bool Already;
	AsyncOperation async;
	void Start () {
		// r takes a value from 0 to 2, so player 2 is shown in 1 of 3 cases and player 1 in the
		// other 2.
		int r = new System.Random().Next(0, 3);
		
		if (r == 1)
		{
			this.loadingSprite.sprite = CharacterList.GetCharacter(CharacterSelect.Player2).Standing;
		}
		else
		{
			this.loadingSprite.sprite = CharacterList.GetCharacter(CharacterSelect.Player1).Standing;
		}

		async = SceneManager.LoadSceneAsync ("Testing");
		async.allowSceneActivation = false;
		StartCoroutine (Repeat ());
	}

	IEnumerator Repeat () {
		// Already is static and never reset, so after the first load the loop is skipped and
		// activation happens at once.
		while (!Already) {
			strProgress = strProgress + async.progress.ToString() + " ";
			Debug.Log (strProgress);
			// Alpha is progress + 0.1, so the sprite starts faintly visible at 0.1 and is fully
			// opaque once progress reaches 0.9.
			loadingSprite.color = new Color (1f, 1f, 1f, async.progress + .1f);
			// With activation held back, Unity's async load stops at 0.9, so this is the point
			// where loading is done.
			if (async.progress >= 0.9f){
				async.allowSceneActivation = true;
				Already = true;
			}
			yield return null;
		}
		loadingSprite.color = new Color (1f, 1f, 1f, 1f);
		async.allowSceneActivation = true;
	}
}
