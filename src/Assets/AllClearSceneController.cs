/*
 * Runs the ending screen shown after the last stage, choosing one of three presentations from the
 * static ending flags in GameinfoScript, checked in the order bad, normal, true. Start is a
 * coroutine that builds the ending intro with its music, overlay, illustration and end text. When
 * closeEndType runs, it removes that intro, builds the matching menu through setButtons, then
 * chkGallery unlocks a per-ending gallery entry once, recorded in PlayerPrefs. Every spawned
 * object is kept in a field so later steps can Destroy it. Each scene transition plays a sound,
 * spawns a fade, waits, clears the menu through objDestroy and loads a scene.
 */
using UnityEngine;
using System.Collections;
public class AllClearSceneController : MonoBehaviour {
	/// ==================
	/// パブリック変数
	/// ------------------
	public GameObject	goUIPanel;

	/// ==================
	/// プライベート変数
	/// ------------------
	private int			recentClearStage;							// 直近でクリアしたステージ番号
	/// <summary>
	/// Created in each of the three Start branches, moved in setButtons and destroyed in
	/// objDestroy; stays null if no ending flag is set.
	/// </summary>
	private	GameObject	goEndType;									// エンドタイプ用オブジェクト
	private	UISprite	uisEndType;									// 画像をアスペクトレシオに合わせるためのコンポーネント
	private	GameObject	goEndTypeBg;								// エンドタイプ背景オブジェクト
	private	GameObject	goEndTypeButton;							// エンドタイプボタンオブジェクト
	private	GameObject	goBlackOut;									// ブラックアウトオブジェクト
	private	GameObject	goStaff;									// スタッフロール用オブジェクト
	private	GameObject	goStaffButton;								// スタッフボタンオブジェクト
	private	GameObject	goIllust;									// イラストオブジェクト
	private	UISprite	uisIllust;									// 画像をアスペクトレシオに合わせるためのコンポーネント
	private	GameObject	goButtons;									// ボタンセット用オブジェクト
	private GameObject	goButtonGallery;							// ギャラリーボタンオブジェクト
	private GameObject	goButtonReview;								// レビューボタンオブジェクト
	private	GameObject	goBottomButton;								// 下部ボタン用オブジェクト
	private	GameObject	goKazari;									// 装飾用オブジェクト
	private	GameObject	goMenuBg;									// ボタンとメッセージ背景用オブジェクト
	private	GameObject	goMessage;									// メッセージ用オブジェクト

	private	GameObject	goGalleryGetClear;							// クリア時にギャラリーゲット用オブジェクト
	private	GameObject	goGalleryGetClearImg;						// クリア時にギャラリーゲット用Imgオブジェクト
	private	UISprite	uisGalleryGetClearImg;						// Imgコンポーネント
	private	GameObject	goGalleryGetMessage;						// クリア時にギャラリーゲット用Messageオブジェクト
	private	UISprite	uisGalleryGetMessage;						// Messageコンポーネント
	private	GameObject	goGalleryGetClearButton;					// クリア時にギャラリーゲット用ボタンオブジェクト
	private GameButtonManager gbmGalleryGetClearButton;				// ウィンドウボタンマネージャーコンポーネント

	private float		waitTime			= 0.5f;					// ウェイトタイム

	/// ==================
	/// ゲット設定用変数
	/// ------------------
	protected float  	fBlinkTime;									// 回転させるタイマー
	protected float  	fClearBlinkTime     = 0.6f;						// クリア時の回転スピード

	/// ==================
	/// メソッド
	/// ------------------
//	ステージコンストラクタ
	IEnumerator Start() {
		// Background and button are created before the branch, so closeEndType can destroy them
		// whichever ending is shown; the button sits at y -415.
		goEndTypeBg			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndTypeBg"			                , goUIPanel.transform);
		goEndTypeButton		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndTypeButton"	           	, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-415f,0f));

		// Only the first true flag is used; if none is set, only the background and button exist
		// and goEndType stays null.
		if( GameinfoScript.bBadEndFlg == true ) {
			// 案内、エンド文字
			UISprite uisEndTypeButton	= goEndTypeButton.GetComponent<UISprite>();
						// Hidden and deactivated so it cannot be pressed during the two-second
						// wait below; it is re-enabled and faded back in afterwards.
						uisEndTypeButton.alpha	= 0f;
						goEndTypeButton.SetActive(false);
			AudioManager.instance._BGM_SetData	("BadEnd",false,1,true);
			AudioManager.instance._BGM_Play		("BadEnd");

			goEndType			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndType"			                , goUIPanel.transform);
			// Fades the end text to full alpha over 2 seconds while the bad-end music plays.
			TweenAlpha.Begin(goEndType		 , 2f,1f);
			goBlackOut			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/Black"				               	, goUIPanel.transform);
			
			// ブラックアウト
			UISprite uisBlackOut		= goBlackOut.GetComponent<UISprite>();
					 // Unlike the other endings, the overlay stays fully opaque here; depth 1001
					 // puts it in the drawing order ahead of widgets with lower depth.
					 uisBlackOut.alpha		= 1f;
					 uisBlackOut.depth		= 1001;
			// Because Start returns IEnumerator, Unity runs it as a coroutine, so this pause holds
			// back the button until the end text has faded in.
			yield return new WaitForSeconds(2f);
					 // Reactivated first, because a tween on an inactive object would not run;
					 // then its alpha goes from 0 to 1 over 1 second.
					 goEndTypeButton.SetActive(true);
			TweenAlpha.Begin(goEndTypeButton , 1f,1f);
		}
		else if( GameinfoScript.bNomalEnd1Flg == true ) {
			// ブラックアウト
			goBlackOut			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/Black"				                , goUIPanel.transform);
			UISprite uisBlackOut		= goBlackOut.GetComponent<UISprite>();
					 uisBlackOut.alpha		= 1f;
			// The opaque overlay fades to 0 over 2 seconds, giving a fade-in from black.
			TweenAlpha.Begin(goBlackOut, 2f,0f);

			AudioManager.instance._BGM_SetData	("NormalEnd",false,1,true);
			AudioManager.instance._BGM_Play		("NormalEnd");

			goIllust			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Illust"			                , goUIPanel.transform);

			// Placed at y -190 for the intro; setButtons later moves it up to y 95.
			goEndType			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndTypeNomal"		               			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-190f,0f));
		}
		else if( GameinfoScript.bTrueEndFlg == true ) {
			// ブラックアウト
			goBlackOut			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/Black"				                , goUIPanel.transform);
			UISprite uisBlackOut		= goBlackOut.GetComponent<UISprite>();
								uisBlackOut.alpha		= 1f;
			TweenAlpha.Begin	( goBlackOut, 2f,0f );

			AudioManager.instance._BGM_SetData	("Opening",false,1,true);
			AudioManager.instance._BGM_Play		("Opening");

			goIllust			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/IllustHappyEnd"			                , goUIPanel.transform);
			uisIllust			= goIllust.GetComponent<UISprite>();
			// The sprite is set explicitly instead of relying on the prefab's default image.
			uisIllust.spriteName = "HappyEnd5";

			goEndType			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndTypeHappy"		               			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-190f,0f));
		}
	}

	//	ギャラリーゲット時用削除
	private void delGalleryGetObj() {
		// Removes the gallery popup created by chkGallery and asks Unity to free assets that
		// nothing references any more.
		Destroy(goGalleryGetClear);
		goGalleryGetClear = null;
		Resources.UnloadUnusedAssets();
	}

	//	フレーム更新
	private void Update() {
	}

	//	オブジェクトアジャスト
	public void ajustInstantiateObj( GameObject ajustObj , GameObject parentObj , Vector3 pos ) {
		// Setting parent keeps the world transform, which changes the local values, so scale and
		// position are overwritten afterwards.
		ajustObj.transform.parent			= parentObj.transform;			// 親オブジェクトを指定
		ajustObj.transform.localScale		= new Vector3(1f,1f,1f);		// 拡大率指定しないと1000倍になる
		ajustObj.transform.localPosition	= pos;							// 座標の指定
	}

	// ホーム遷移
	public IEnumerator homeMove() {
		// These transitions are iterators and only run through StartCoroutine; each takes about
		// 1.5 seconds from press to scene load: 1 second for the fade, objDestroy, then 0.5
		// seconds.
		AudioManager.instance._SE_Play	("Button",false);
		goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			                , goUIPanel.transform);
		yield return new WaitForSeconds( 1.0f );
		objDestroy();
		yield return new WaitForSeconds( 0.5f );
		Application.LoadLevel("TopScene");
	}
	
	// ステージ遷移ホーム
	public IEnumerator roomSelectMove() {
		AudioManager.instance._SE_Play	("Button",false);
		goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			                , goUIPanel.transform);
		yield return new WaitForSeconds( 1.0f );
		objDestroy();
		yield return new WaitForSeconds( 0.5f );
		Application.LoadLevel("RoomSelectScene");
	}

	// ステージスタート遷移
	public IEnumerator roomSelectActionNomal() {
		// Overwrites the global stage number with 7 before the button sound and fade, so
		// StageStart loads with that value.
		GameinfoScript.challengeStageNum = 7;								// ナンバーを指定
		AudioManager.instance._SE_Play	("Button",false);
		goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			                , goUIPanel.transform);
		yield return new WaitForSeconds( 1.0f );
		objDestroy();
		yield return new WaitForSeconds( 0.5f );
		Application.LoadLevel("StageStart");
	}

	// ギャラリー遷移
	public IEnumerator gallerySceneMove() {
		AudioManager.instance._SE_Play	("Button",false);
		goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			                , goUIPanel.transform);
		yield return new WaitForSeconds( 1.0f );
		objDestroy();
		yield return new WaitForSeconds( 0.5f );
		Application.LoadLevel("GalleryScene");
	}

	// 次ステージ遷移
	public IEnumerator nextStageMove() {
		AudioManager.instance._SE_Play	("Button",false);
		goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/BlackOut"			                , goUIPanel.transform);
		yield return new WaitForSeconds( 1.0f );
		objDestroy();
		yield return new WaitForSeconds( 0.5f );

//		レベル設計上、ここで+1はしない
		int nextStage = GameinfoScript.challengeStageNum;
		// StageStart is loaded with challengeStageNum exactly as it was.
		Application.LoadLevel("StageStart");
	}

	//	レビュー遷移
	void reviewMove() {
		AudioManager.instance._SE_Play	("Button",false);
		// Hands the store page URL to the operating system; no fade, teardown or scene change
		// happens here.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.hoge.akazukin");
	}

	//	スタッフ呼び出し
	void callStaff() {
		// Reuses the EndTypeBg prefab as the backdrop at depth 4800 and stores it in goMenuBg, the
		// same field setButtons fills, so closeStaff and objDestroy act on whichever object was
		// assigned last.
		goMenuBg			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/EndTypeBg"			                , goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,70f,0f));
		UISprite uisMenuBg		= goMenuBg.GetComponent<UISprite>();
				 uisMenuBg.depth	= 4800;

		goStaff				= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Staff"		                			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,70f,0f));
		goStaffButton		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/StaffButton"	           				, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-400f,0f));
	}
	
	//	スタッフ閉じる
	void closeStaff() {
		// Destroys the backdrop, credits and their button made by callStaff, and clears each
		// field.
		Destroy(goMenuBg);
		goMenuBg = null;
		Destroy(goStaff);
		goStaff = null;
		Destroy(goStaffButton);
		goStaffButton = null;
		Resources.UnloadUnusedAssets();
	}

	//	エンドタイプ閉じる
	void closeEndType() {
		AudioManager.instance._SE_Play	("Button",false);

		// Checked because the bad ending never creates an illustration, and no overlay exists when
		// no ending flag is set.
		if(goIllust) {
			Destroy(goIllust);
			goIllust = null;
		}
		if(goBlackOut) {
			Destroy(goBlackOut);
			goBlackOut = null;
		}

		// Background and button are removed unconditionally, since Start always creates them.
		Destroy(goEndTypeBg);
		goEndTypeBg = null;
		Destroy(goEndTypeButton);
		goEndTypeButton = null;
		Resources.UnloadUnusedAssets();
		// The menu is built before chkGallery, so any gallery popup is instantiated after the menu
		// objects under the same panel.
		setButtons();
		
		//	エンドに合わせてギャラリー獲得
		chkGallery();
	}
	
	//	エンドでギャラリー獲得
	void chkGallery() {
		// Each ending has its own PlayerPrefs key, read with default 0; writing 1 straight away
		// shows the popup only once. First bad end: GetInt returns 0, so the popup appears and the
		// key becomes 1; on later visits it returns 1 and nothing happens.
		if( GameinfoScript.bBadEndFlg == true  && PlayerPrefs.GetInt("iGalleryNo07",0) != 1) {
			goGalleryGetClear			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GalleryScene/GalleryGet"			, goUIPanel.transform);
			PlayerPrefs.SetInt("iGalleryNo07",1);

			// FindChild looks up a direct child by name; if the prefab has no child called Button,
			// gameObject is read from null and an exception is thrown.
			goGalleryGetClearButton		 = goGalleryGetClear.transform.FindChild("Button").gameObject;
			gbmGalleryGetClearButton	 = (GameButtonManager)goGalleryGetClearButton.GetComponent("GameButtonManager");
			// The bad-end branch keeps the prefab's default image and message, while the other two
			// branches swap in ending-specific sprites.
			gbmGalleryGetClearButton.selfFlg	= false;

			AudioManager.instance._SE_Play	("ItemGet",false);
		}
		else if( GameinfoScript.bNomalEnd1Flg == true  && PlayerPrefs.GetInt("iGalleryNo08",0) != 1) {
			goGalleryGetClear			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GalleryScene/GalleryGet"			, goUIPanel.transform);
			PlayerPrefs.SetInt("iGalleryNo08",1);

			goGalleryGetClearImg		 = goGalleryGetClear.transform.FindChild("Img").gameObject;
			uisGalleryGetClearImg		 = (UISprite)goGalleryGetClearImg.GetComponent("UISprite");
			uisGalleryGetClearImg.spriteName = "GalleryEndNormal";

			goGalleryGetMessage			 = goGalleryGetClear.transform.FindChild("Message").gameObject;
			uisGalleryGetMessage		 = (UISprite)goGalleryGetMessage.GetComponent("UISprite");
			uisGalleryGetMessage.spriteName = "GalleryGetText_NormalEnd";

			goGalleryGetClearButton		 = goGalleryGetClear.transform.FindChild("Button").gameObject;
			gbmGalleryGetClearButton	 = (GameButtonManager)goGalleryGetClearButton.GetComponent("GameButtonManager");
			gbmGalleryGetClearButton.selfFlg	= false;

			AudioManager.instance._SE_Play	("ItemGet",false);
		}
		else if( GameinfoScript.bTrueEndFlg == true  && PlayerPrefs.GetInt("iGalleryNo09",0) != 1) {
			goGalleryGetClear			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GalleryScene/GalleryGet"			, goUIPanel.transform);
			PlayerPrefs.SetInt("iGalleryNo09",1);

		goGalleryGetClearImg		 = goGalleryGetClear.transform.FindChild("Img").gameObject;
		uisGalleryGetClearImg		 = (UISprite)goGalleryGetClearImg.GetComponent("UISprite");
		uisGalleryGetClearImg.spriteName = "GalleryEndHappy";
		
		goGalleryGetMessage			 = goGalleryGetClear.transform.FindChild("Message").gameObject;
		uisGalleryGetMessage		 = (UISprite)goGalleryGetMessage.GetComponent("UISprite");
		uisGalleryGetMessage.spriteName = "GalleryGetText_TrueEnd";

			goGalleryGetClearButton		 = goGalleryGetClear.transform.FindChild("Button").gameObject;
			gbmGalleryGetClearButton	 = (GameButtonManager)goGalleryGetClearButton.GetComponent("GameButtonManager");
			gbmGalleryGetClearButton.selfFlg	= false;

			AudioManager.instance._SE_Play	("ItemGet",false);
		}
	}

	//	ボタンセット
	void setButtons() {
		// Buttons and MenuBg are created for every ending; the branches below add the decoration,
		// message and bottom button that differ.
		goButtons			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Buttons"			            	, goUIPanel.transform);
		goMenuBg			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/MenuBg"			               	, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,70f,0f));

		if( GameinfoScript.bBadEndFlg == true ) {
			goKazari			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Kazari"			            	, goUIPanel.transform);
			goBottomButton		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/RetryButton"	           			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-400f,0f));

			// The bad ending moves the end text from its intro spot to y 245, above the menu.
			goEndType.transform.localPosition = new Vector3(0f,245f,0f);
		}
		else if( GameinfoScript.bNomalEnd1Flg == true ) {
			
			// For normal and true endings, the review button is shown and the gallery button
			// hidden; the bad ending leaves the button set as the prefab defines it.
			goButtonReview		 = goButtons.transform.FindChild("ButtonReview").gameObject;
			goButtonReview.SetActive(true);
			goButtonGallery		 = goButtons.transform.FindChild("ButtonGallery").gameObject;
			goButtonGallery.SetActive(false);

			goKazari			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Kazari"			            	, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,101f,0f));
			goMessage			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Message"			            , goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,93f,0f));
			goBottomButton		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/GalleryButton"	           			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-400f,0f));

			// Moves the end text from y -190 in the intro up to y 95 inside the menu.
			goEndType.transform.localPosition = new Vector3(0f,95f,0f);
		}
		else if( GameinfoScript.bTrueEndFlg == true ) {
			goButtonReview		 = goButtons.transform.FindChild("ButtonReview").gameObject;
			goButtonReview.SetActive(true);
			goButtonGallery		 = goButtons.transform.FindChild("ButtonGallery").gameObject;
			goButtonGallery.SetActive(false);

			goKazari			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Kazari"			            	, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,101f,0f));
			goMessage			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/Message"			            , goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,93f,0f));
			goBottomButton		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/AllClearSecne/GalleryButton"	           			, goUIPanel.transform, new Vector3(1f,1f,1f), new Vector3(0f,-400f,0f));

			goEndType.transform.localPosition = new Vector3(0f,95f,0f);
		}
	}

	//	オブジェクト削除
	void objDestroy() {
		// Called by every transition after the fade has covered the screen, so the menu disappears
		// out of sight.
		Destroy(goEndType);
		goEndType = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goButtons);
		goButtons = null;
		Destroy(goBottomButton);
		goBottomButton = null;
		Destroy(goKazari);
		goKazari = null;
		Destroy(goMenuBg);
		goMenuBg = null;
		if(goBlackOut) {
			// Destroyed with a 1-second delay so the overlay still covers the screen while the
			// next scene loads.
			Destroy(goBlackOut, 1.0f);
			goBlackOut = null;
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Opens the device mail client through a mailto URI with the subject already filled in.
	/// </summary>
	public void upMailer() {
		Application.OpenURL("mailto:support@example.com?subject=お問い合わせ&body=");
	}
}
