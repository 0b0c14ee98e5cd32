/*
 * Runs the clear screen after a single stage. Start fades in through a sibling ObjectMethod, plays
 * the clear sound, picks the stage-name sprite from the most recent clear stage and resets the
 * four ending flags that the all-clear screen reads. The popup handlers remove the opening or
 * gallery overlays and can show a one-time gallery popup recorded in PlayerPrefs. Every transition
 * coroutine spawns a BlackOut overlay through WaitForBlackOut, waits fLoadWaitTime, schedules the
 * overlay's removal, releases the clear sound, unloads unused assets, waits 0.3 seconds and loads
 * the target scene.
 */
using UnityEngine;
using System.Collections;
public class ClearSceneController : MonoBehaviour {
	/// ==================
	/// パブリック変数
	/// ------------------
	public GameObject	goUIPanel;
	public GameObject	bgObj;										// 背景オブジェクト
	/// <summary>
	/// Must be assigned before the scene runs, because Start reads its UISprite to set the stage
	/// name.
	/// </summary>
	public GameObject	stageNameObj;								// ステージ名オブジェクト

	/// ==================
	/// プライベート変数
	/// ------------------
	private ObjectMethod				methodObj;						// オブジェクト生成、起動終了オブジェクト用変数
	private	GameObject					goBlackOut;						// ブラックアウトオブジェクト
	private	GameObject					goLoadPrefab;					// Loadオブジェクト

	private UISprite					bgSprite;						// 背景オブジェクト
	private UISprite					stageNameSprite;				// ステージ名オブジェクト
	private int							recentClearStage;				// 直近でクリアしたステージ番号
	/// <summary>
	/// Removed by nextStageMove and retry before they load StageStart.
	/// </summary>
	public GameObject					goReloadBg;						// リトライ時に使うBGオブジェクト
	private UIWidget					UIWReloadBg;					// リトライ時に使うBGオブジェクト用UIWidget
	private	float						bgAlphavalue		= 1f;		// クリア画面BG表示用透過度
	private float						waitTime			= 0.5f;		// ウェイトタイム
	/// <summary>
	/// Seconds each transition waits after spawning the BlackOut overlay, so the fade can finish
	/// before cleanup begins.
	/// </summary>
	private float						fLoadWaitTime		= 1f;		// ロードウェイトタイム

	public GameObject 					nexStageObj;					// 次ステージボタンオブジェクト
	private UISprite 					nexStageSprite;					// 次ステージボタンUIスプライト
	protected UIButtonMessage			uibmNexStage;					// 次ステージボタンスクリプト

	private	GameObject	goOpening;									// 初回クリア時に使用するオープニング画面オブジェクト
	private	GameObject	goGalleryGetClear;							// クリア時にギャラリーゲット用オブジェクト
	private	GameObject	goGalleryGetClearImg;						// クリア時にギャラリーゲット用Imgオブジェクト
	private	UISprite	uisGalleryGetClearImg;						// Imgコンポーネント
	private	GameObject	goGalleryGetMessage;						// クリア時にギャラリーゲット用Messageオブジェクト
	private	UISprite	uisGalleryGetMessage;						// Messageコンポーネント
	private	GameObject	goTrueEndIllust;							// 真エンド用イラストオブジェクト
	private	GameObject	goEndTitle;									// エンドタイトルオブジェクト
	private	UISprite	uisEndTitle;								// 画像をアスペクトレシオに合わせるためのコンポーネント
	private	GameObject	goGalleryGetClearButton;					// クリア時にギャラリーゲット用ボタンオブジェクト
	private GameButtonManager gbmGalleryGetClearButton;				// ウィンドウボタンマネージャーコンポーネント

	/// ==================
	/// メソッド
	/// ------------------
//	ステージコンストラクタ
	void Start() {
		// The ObjectMethod component must sit on the same GameObject; the coroutine is started by
		// name, with 1.0 as its argument, on that component rather than on this one.
		methodObj = gameObject.GetComponent<ObjectMethod>();
		methodObj.StartCoroutine("WaitForBlackIn", 1.0f);

		recentClearStage = GameinfoScript.getRecentClearStage();
		AdsManager.instance.ctrlIntersDispersionView();

		//	まだサウンドが足りないので、クリアサウンドをゲットステージと併用しているが、書き換えの手間を少なくするためにResources内ディレクトリから移動してない事に注意
		AudioManager.instance._SE_Play	("StageClear",false);

		stageNameSprite										= stageNameObj.GetComponent<UISprite>();
		// The sprite name is built from the stage number; a most recent clear stage of 3 gives
		// "StageStart_3".
		stageNameSprite.spriteName							= "StageStart_" + recentClearStage.ToString();

		// The ending flags are cleared on each single-stage clear, so the all-clear screen
		// branches only on flags set after this point.
		GameinfoScript.bBadEndFlg		= false;
		GameinfoScript.bNomalEnd1Flg	= false;
		GameinfoScript.bNomalEnd2Flg	= false;
		GameinfoScript.bTrueEndFlg		= false;
	}
	
	//	フレーム更新
	private void Update() {
	}
	
	//	ブラックイン後処理
	private void WaitForBlackOut() {
			// Despite its name, this spawns the BlackOut overlay and keeps a reference so the
			// calling transition can destroy it later.
			goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			, goUIPanel.transform);
	}

	//	初回クリア時用削除＆エンド時ギャラリー獲得
	private void delOpeningObj() {
		Destroy(goOpening);
		goOpening = null;
		Resources.UnloadUnusedAssets();

		// The key is read with default 0; when it is 0 and the normal-end flag is set, the popup
		// is shown, the key becomes 1 and the popup never appears again.
		int iShowFlg = PlayerPrefs.GetInt("NomalEnd1Show",0);
		if( GameinfoScript.bNomalEnd1Flg == true  && iShowFlg == 0) {
			AudioManager.instance._SE_Play	("ItemGet",false);
			PlayerPrefs.SetInt("NomalEnd1Show",1);
			GameinfoScript.bNomalEnd1Flg		= false;
			goLoadPrefab						= (GameObject)Resources.Load("Prefabs/GalleryScene/GalleryGet", typeof(GameObject));
			// Built with Resources.Load and Instantiate, then reparented and reset through
			// ajustInstantiateObj, because Instantiate alone leaves it outside the UI panel.
			goGalleryGetClear					= (GameObject)Instantiate(goLoadPrefab,transform.position, transform.rotation);
			ajustInstantiateObj(goGalleryGetClear,goUIPanel,new Vector3(0f,0f,0f));
		}

		// All four flags are cleared after the check, whether or not the popup was shown.
		GameinfoScript.bBadEndFlg		= false;
		GameinfoScript.bNomalEnd1Flg	= false;
		GameinfoScript.bNomalEnd2Flg	= false;
		GameinfoScript.bTrueEndFlg		= false;
		
	}
	
	//	ギャラリーゲット時用削除
	private void delGalleryGetObj() {
		Destroy(goGalleryGetClear);
		goGalleryGetClear = null;
		Resources.UnloadUnusedAssets();

		// Replays the clear sound once the gallery popup is gone.
		AudioManager.instance._SE_Play	("StageClear",false);
	}
	
	//	オブジェクトアジャスト
	public void ajustInstantiateObj( GameObject ajustObj , GameObject parentObj , Vector3 pos ) {
		ajustObj.transform.parent			= parentObj.transform;			// 親オブジェクトを指定
		ajustObj.transform.localScale		= new Vector3(1f,1f,1f);		// 拡大率指定しないと1000倍になる
		ajustObj.transform.localPosition	= pos;							// 座標の指定
	}

	// ホーム遷移
	public IEnumerator homeMove() {
		AudioManager.instance._SE_Play	("Button",false);
		WaitForBlackOut();
		yield return new WaitForSeconds( fLoadWaitTime );
		// The home transition keeps the overlay for 1 second; the other transitions use 0.5.
		Destroy(goBlackOut, 1.0f);
		goBlackOut = null;

		// Releases the StageClear sound entry before the scene changes, so UnloadUnusedAssets can
		// free its clip.
		AudioManager.instance._SE_Destroy(new string[]{"StageClear"});
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds( 0.3f );
		
		Application.LoadLevel("TopScene");
	}
	
	// ステージ遷移
	public IEnumerator roomSelectMove() {
		WaitForBlackOut();
		AudioManager.instance._SE_Play	("Button",false);
		yield return new WaitForSeconds( fLoadWaitTime );
		Destroy(goBlackOut, 0.5f);
		goBlackOut = null;

		AudioManager.instance._SE_Destroy(new string[]{"StageClear"});
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds( 0.3f );

		Application.LoadLevel("RoomSelectScene");
	}

	// ギャラリー遷移
	public IEnumerator gallerySceneMove() {
		// Unlike the other transitions, this one plays no button sound.
		WaitForBlackOut();
		yield return new WaitForSeconds( fLoadWaitTime );
		Destroy(goBlackOut, 0.5f);
		goBlackOut = null;

		AudioManager.instance._SE_Destroy(new string[]{"StageClear"});
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds( 0.3f );

		Application.LoadLevel("GalleryScene");
	}

	// 次ステージ遷移
	public IEnumerator nextStageMove() {
		WaitForBlackOut();
		AudioManager.instance._SE_Play	("Button",false);
		// Waits 1 second plus fLoadWaitTime, 2 seconds by default, before cleanup;
		// challengeStageNum is left as it is.
		yield return new WaitForSeconds( 1.0f );
		int nextStage = GameinfoScript.challengeStageNum;
		yield return new WaitForSeconds( fLoadWaitTime );
		Destroy(goReloadBg);
		goReloadBg = null;
		Destroy(goBlackOut, 0.5f);
		goBlackOut = null;

		AudioManager.instance._SE_Destroy(new string[]{"StageClear"});
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds( 0.3f );

		Application.LoadLevel("StageStart");
	}

	// リトライ遷移
	public IEnumerator retry() {
		WaitForBlackOut();
		AudioManager.instance._SE_Play	("Button",false);
		yield return new WaitForSeconds( 1.0f );
		// Steps the stage number back by one, but not below 1: 5 becomes 4, and 1 stays 1, so
		// StageStart reloads the previous number.
		if( GameinfoScript.challengeStageNum > 1 ) {
			GameinfoScript.challengeStageNum--;
		}
		yield return new WaitForSeconds( fLoadWaitTime );
		Destroy(goReloadBg);
		goReloadBg = null;
		Destroy(goBlackOut, 0.5f);
		goBlackOut = null;

		AudioManager.instance._SE_Destroy(new string[]{"StageClear"});
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds( 0.3f );

		Application.LoadLevel("StageStart");
	}

	/// <summary>
	/// Opens the device mail client through a mailto URI with the subject already filled in.
	/// </summary>
	public void upMailer() {
		Application.OpenURL("mailto:support@example.com?subject=お問い合わせ&body=");
	}
}
