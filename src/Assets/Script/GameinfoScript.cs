/*
 * GameinfoScript holds the player's progress in static fields that the scripts share: the stage
 * being played and which ending is showing. It also keeps two stage numbers in PlayerPrefs under
 * iClearStage and iRecentClearStage, and both read 0 until they are set.
 */
using UnityEngine;

/// <summary>
/// プレイヤーの進行状況
/// </summary>
public static class GameinfoScript {

	public static int challengeStageNum;	// 挑戦中のステージ（1〜）

	// 表示中のエンディング
	public static bool bBadEndFlg;
	public static bool bNomalEnd1Flg;
	public static bool bNomalEnd2Flg;
	public static bool bTrueEndFlg;

	public static bool bGbMngFlg;

	// クリアした一番先のステージ（再起動後も残す）
	public static int getClearStage() {
		return PlayerPrefs.GetInt("iClearStage", 0);
	}
	public static void setClearStage(int iStage) {
		PlayerPrefs.SetInt("iClearStage", iStage);
	}

	// 最後にクリアしたステージ（クリア画面に表示）
	public static int getRecentClearStage() {
		return PlayerPrefs.GetInt("iRecentClearStage", 0);
	}
	public static void setRecentClearStage(int iStage) {
		PlayerPrefs.SetInt("iRecentClearStage", iStage);
	}
}
