/*
 * MyMethod is a set of shared helpers. They instantiate a prefab loaded from Resources and place
 * it under a parent, optionally lift its NGUI depth above its siblings, fade with TweenAlpha, and
 * load audio clips. The two-argument instantiate loads the prefab only to read its local position,
 * then calls the four-argument form. That form loads the prefab again, instantiates it and passes
 * the copy to setParrent.
 */
using UnityEngine;

namespace MyLibrary
{
	/// <summary>
	/// 共通処理（プレハブ生成・親子付け・フェード・サウンド読み込み）
	/// </summary>
	public static class MyMethod
	{
		/// <summary>
		/// プレハブを生成して親の下に置く（スケール1、位置はプレハブのまま）
		/// </summary>
		public static GameObject _ObjectInstanceStartRetrun(string strPath, Transform trParent)
		{
			GameObject goPrefab = (GameObject)Resources.Load(strPath, typeof(GameObject));
			// The scale is forced to one, and the position is the prefab's own localPosition, read
			// before instantiating.
			return _ObjectInstanceStartRetrun(strPath, trParent, Vector3.one, goPrefab.transform.localPosition);
		}

		/// <summary>
		/// プレハブを生成して親の下に置く（スケール、位置指定）
		/// </summary>
		public static GameObject _ObjectInstanceStartRetrun(string strPath, Transform trParent, Vector3 scale, Vector3 position)
		{
			GameObject goPrefab = (GameObject)Resources.Load(strPath, typeof(GameObject));
			GameObject goObj = (GameObject)Object.Instantiate(goPrefab);
			GameObject goParent = trParent.gameObject;
			// "None" leaves the widget's depth as it is.
			setParrent(ref goObj, ref goParent, scale, position, "None");
			return goObj;
		}

		/// <summary>
		/// 生成済みのオブジェクトを親の下に置く
		/// strDepth : "Top" なら親の下のどのウィジェットよりも手前に表示する、"None" はそのまま
		/// </summary>
		public static void setParrent(ref GameObject goChild, ref GameObject goParent, Vector3 scale, Vector3 position, string strDepth)
		{
			// The parent is set first, so the scale and position that follow are local to the new
			// parent.
			goChild.transform.parent = goParent.transform;
			goChild.transform.localScale = scale;
			goChild.transform.localPosition = position;
			if (strDepth == "Top")
			{
				UIWidget uiwChild = goChild.GetComponent<UIWidget>();
				// The new depth is one above the deepest other widget under the parent. If
				// descendants have depths 3 and 10, the child gets 11. With no other widgets, iMax
				// stays 0 and the depth becomes 1.
				if (uiwChild != null) uiwChild.depth = maxDepth(goParent.transform, uiwChild) + 1;
			}
		}

		//	子孫のウィジェットの一番大きいdepth（自分は除く）
		static int maxDepth(Transform trParent, UIWidget uiwSelf)
		{
			int iMax = 0;
			for (int i = 0; i < trParent.childCount; i++)
			{
				Transform trChild = trParent.GetChild(i);
				foreach (UIWidget uiw in trChild.gameObject.GetComponents<UIWidget>())
				{
					// The widget itself is skipped, so placing it again does not keep raising its
					// own depth. The recursion below covers every level of descendants.
					if (uiw != uiwSelf) iMax = Mathf.Max(iMax, uiw.depth);
				}
				iMax = Mathf.Max(iMax, maxDepth(trChild, uiwSelf));
			}
			return iMax;
		}

		/// <summary>
		/// TweenAlphaで透明度を変える（from → to を duration 秒で）
		/// strDummy : 呼び出し側は常に string.Empty
		/// </summary>
		public static void _setTweenAlpha(ref GameObject goTarget, string strDummy, float fDuration, float fFrom, float fTo)
		{
			// Begin sets the target alpha. from is overwritten afterwards, so the fade starts at
			// fFrom instead of the current alpha.
			TweenAlpha twa = TweenAlpha.Begin(goTarget, fDuration, fTo);
			twa.from = fFrom;
			// ResetToBeginning applies fFrom at once. With a zero duration the reset is skipped,
			// so the end alpha applied by Begin stays.
			if (fDuration > 0f) twa.ResetToBeginning();
		}

		/// <summary>
		/// サウンド（BGM・SE）をResourcesから読み込む
		/// </summary>
		public static AudioClip _AudioClipLoadRetrun(string strName)
		{
			return (AudioClip)Resources.Load(strName, typeof(AudioClip));
		}
	}
}
