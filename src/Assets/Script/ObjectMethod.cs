/*
 * ObjectMethod covers or uncovers the screen by fading a black prefab placed under the root's
 * Panel child, or under the object itself if there is no Panel. WaitForBlackOut keeps its black in
 * goBlackOut until the next WaitForBlackIn. WaitForBlackIn removes that black at once and fades a
 * new one from opaque to clear, then destroys it after fTime seconds.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

/// <summary>
/// 画面の暗転処理（GameManager、ClearSceneControllerと同じオブジェクトに付ける）
/// StartCoroutine("WaitForBlackIn", 秒) / StartCoroutine("WaitForBlackOut", 秒) で呼ぶ
/// </summary>
public class ObjectMethod : MonoBehaviour {

	private GameObject goBlackOut;		// 暗転したままの黒幕

	// 黒から画面が現れる
	public IEnumerator WaitForBlackIn(float fTime) {
		GameObject goBlackIn = createBlack();
		if (goBlackOut) {
			Destroy(goBlackOut);
			goBlackOut = null;
		}
		MyMethod._setTweenAlpha(ref goBlackIn, string.Empty, fTime, 1.0f, 0.0f);
		yield return new WaitForSeconds(fTime);
		Destroy(goBlackIn);
	}

	// 画面が黒に消える（次のWaitForBlackInまで黒のまま）
	public IEnumerator WaitForBlackOut(float fTime) {
		if (goBlackOut) {
			Destroy(goBlackOut);
		}
		goBlackOut = createBlack();
		MyMethod._setTweenAlpha(ref goBlackOut, string.Empty, fTime, 0.0f, 1.0f);
		yield return new WaitForSeconds(fTime);
	}

	// UIパネルの一番手前に黒幕を置く
	private GameObject createBlack() {
		Transform trPanel = transform.FindChild("Panel");
		GameObject goBlack = MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", trPanel ? trPanel : transform);
		((UISprite)goBlack.GetComponent("UISprite")).depth = 7000;
		return goBlack;
	}
}
