/*
 * Runs one escape-game stage as a companion to the GameManager on the same GameObject. Awake and
 * Start pick the starting room, spawn its panel, mark many shared progress flags as already done,
 * start the music and the opening talk. Button, Invoke and coroutine callbacks, named by strings,
 * either delegate to GameManager base methods or create and destroy stage prefabs under goUIPanel
 * or goPanelZoom, keeping each one in a field so a view or zoom change can clear it. Private bool
 * flags record puzzle progress: axe and rope tied, axe leaning on the stone, bag cut, flour in the
 * bucket. These flags decide what later clicks do. In the boss fight, bossAtack grows the wolf
 * while countAttackTime counts toward fAttackLimit; a click with the right item ends the fight
 * early, otherwise the timer expiring starts the bad ending, and goEnding tears everything down
 * and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ステージ№：7_オオカミと7匹の子ヤギ
/// </summary>
public class Stage7 : MonoBehaviour {
	// 共通
	private GameObject masterObj;			// マスター
	/// <summary>
	/// Fetched in Awake from this same GameObject; every handler below goes through it, so Awake
	/// has to run before any click or coroutine can reach this script.
	/// </summary>
	private GameManager gameManagerObj; 		// ゲームマネージャー
	/// <summary>
	/// inputLockPanel compares this against the four lock digits joined into one string, so it must
	/// use the same decimal digit text that int.ToString produces.
	/// </summary>
	private string	strLockWord = "41003";  // 本棚裏錆解除パスワード
	private string  strLockTextDoor;		// 入力された番号　ドア
	private string  strLockTextAlphabet;	// 入力された番号　アルファベット

	/// <summary>
	/// Public so other scripts can reach it, but NonSerialized so it is neither shown in nor saved
	/// from the Inspector; it is created in Start, faded out by startStage and destroyed on the
	/// first view change.
	/// </summary>
	[System.NonSerialized]
	public GameObject 	goBlack;		// 誰もいない暗室	
	/// <summary>
	/// Key pickup drawn in room 13; it exists only while item1 has not been taken, and is removed
	/// in room 3 and when picked up.
	/// </summary>
	private GameObject 	goKey;			// 鍵　アイテム1	
	private GameObject 	goBook;			// 分厚い本　1・右、2・左
	private GameObject 	goZmShelfBook;	// 分厚い本　ズーム　本棚上段
	/// <summary>
	/// Set only by the "Book" case of zoomStartClick; bookClick dereferences it, so bookClick only
	/// works while that zoom is open.
	/// </summary>
	private UISprite 	uisZmShelfBook; // 本
	
	private GameObject goZmShelfBg13;		// ズーム　部屋13
	private GameObject goZmShelfBg13Cover;	// 部屋13　カバー
	/// <summary>
	/// Cover sprite and its button on the shelf zoom; shelfBg13Click swaps the sprite and flips the
	/// button's strArgument between "Open" and "Close", so one button toggles the shelf.
	/// </summary>
	private UISprite uisZmShelfBg13Cover;	
	private GameButtonManager gbmZmShelfBg13;
	/// <summary>
	/// Hit area for the crack; shelfBg13Click switches it on only when the shelf is open, the axe
	/// has been taken and the crack is not yet broken.
	/// </summary>
	private GameObject goCrackCollider;		// ひび当たり判定
	private GameObject goBreak;				// 割れ目
	private GameObject goRifle;				// ライフル　3個目のアイテム
	private GameObject goZmShelfBg13Lock;	// ズーム　部屋13暗証番号
	private GameObject goAx;				// 斧　アイテム
	private GameObject goRope; 				// 縄　アイテム
	/// <summary>
	/// Muzzle-flash instance shared by several shots; footerViewChangeClick destroys it on the next
	/// view change, and bossClick destroys its own after 0.6 seconds.
	/// </summary>
	private GameObject goEffect;			// 射撃エフェクト
	private GameObject goHookRope; 			// フック付き縄
	private GameObject goZmStoneAx; 		// ズーム　石に立てかける斧
	/// <summary>
	/// Rope running from the axe on the stone to the well; built in view 2 while bStoneAxSetFlg is
	/// true, removed on entering view 1 and when the axe is picked up again.
	/// </summary>
	private GameObject goAxRope; 			// 石と井戸に縄を引っかけている
	private GameObject goWellBottom; 		// ズーム　井戸の中
	private GameObject goBaketsu; 			// 井戸の中のバケツ
	private GameObject goBagBreak;			// ズーム　破れた袋
	private GameObject goBagBreakOnView;	// 破れた袋
	private GameObject goBaketsuKomugi;		// アイテムの上に乗っている小麦粉
	private UISprite uisBaketsuKomugi;

	/// <summary>
	/// baketsuClick swaps uisZmItem5Img.atlas between the atlases of these two prefabs, so both
	/// must be assigned in the Inspector before the bucket zoom is used.
	/// </summary>
	public GameObject goItem5AtlasPrefab;	// アイテム5プレハブ	
	public GameObject goItem5NewAtlasPrefab;// アイテム5小麦粉入りプレハブ
	private UIAtlas newItem5Atlas;			// アイテム5に差し替えるアトラス

	private GameObject goRenchi;				// スパナ
	private GameObject goMachi;					// ハンマー
	private GameObject goZmSuisyaWoodBox;		// ズーム　水車　水車に掛けた木片
	private GameObject goZmClothInFirePlace;	// ズーム　暖炉　古新聞
	private GameObject goClothInFirePlace;		// 暖炉にかたむけてある古新聞
	private GameObject goFire1;
	private GameObject goFire2;
	private GameObject goFire3;
	private GameObject goZmBoxInFirePlace;		// ズーム　暖炉　箱
	private GameObject goBoxInFirePlace;		// 暖炉の箱
	private GameObject goZmKeyInFirePlace;		// ズーム　暖炉　鍵
	private GameObject goKeyInFirePlace;		// 暖炉の鍵
	private GameObject goFireView;				// 暖炉の炎

	private GameObject goWolfHandLeft;			// 左手
	private UISprite uisWolfHandLeft;
	private GameObject goWolfHandRight;			// 右手
	private UISprite uisWolfHandRight;

	private GameObject goSumi;					// これを描けばいいんだな、ってやつ　アイテム6
	/// <summary>
	/// Sprite-name prefix for the lock digits: the sprite is this prefix plus the digit, or the
	/// prefix plus "_" when the digit holds the blank value 10.
	/// </summary>
	private string ImgTopName = "NumberWhite";	// 暗証番号　画像名
	private GameObject goPaperSumi;				// これを描けばいいんだな
	private GameObject goOilInCan;				// ペンキのなかみ
	private GameObject goBoxOnSuisya;			// 水車上に置いた箱
	private GameObject goSumiOnPaper;			// 紙に描いた鼠
	
	private string	secretWordDoor = "435";	// 暗証番号_ドア
	private string	secretWordAlphabet = "70810";	// 暗証番号_アルファベット
	private bool bSumiUseFlg = true;				// 一度きりのチャンス sumi

	private GameObject goKomugiko;			// 小麦粉
	private GameObject goIdo2;				// 偽物井戸上	
	private GameObject goWellUpperCollider;	// 偽物井戸上のコライダー	
	private GameObject goKomugikoAttack;	// 小麦粉攻撃	

	private string srtBarPos1 = "1303";		// レバー初期位置_左から1番目
	private string srtBarPos2 = "1323";		// レバー初期位置_左から2番目
	private int breakerBarNo1;				// レバー_左から1番目
	private int breakerBarNo2;				// レバー_左から2番目
	private int breakerBarNo3;				// レバー_左から3番目
	private int breakerBarNo4;				// レバー_左から4番目
	
	private GameObject goRopeIcon;      	// 縄のアイコンを一時的に格納する
	/// <summary>
	/// One-shot flags: each talk starts only on the first visit to its room.
	/// </summary>
	private bool bRabbitTalkFlg;			// ウサギのIDOにしゃべらせるフラグ
	private bool bBg1TalkFlg;				// 部屋1に入った時しゃべらせるフラグ
	/// <summary>
	/// Once true, inputLockPanel ignores every press and shelfBg13Click lets the room-13 shelf
	/// open.
	/// </summary>
	private bool bShelfBg13LockOpenFlg;		// 部屋13の本棚ロック解除flg
	/// <summary>
	/// Set by crackClick; afterwards each reopening of the shelf redraws the break and, until item3
	/// is taken, the rifle.
	/// </summary>
	private bool bCrackBreakOpenFlg;		// Zoom13割れ目のアニメが再生されたか
	/// <summary>
	/// Set by ropeClick after the shot; view 6 then rebuilds the rope as Rope2 at its dropped
	/// position instead of the hanging one.
	/// </summary>
	private bool bRopeDropFlg;				// Zoom6でアイテム構える時ロープが落ちたか
	/// <summary>
	/// Set by createHookRope; it changes the axe icon to the roped version and is required by
	/// stoneClick.
	/// </summary>
	private bool bHookRopeFlg;				// 縄フックが作れたか
	/// <summary>
	/// Set by stoneClick and cleared at the end of itemGet when the axe is taken back; wellClick
	/// only opens the well while it is true.
	/// </summary>
	private bool bStoneAxSetFlg;			// 砥石に斧を立てかけたか
	private bool bBagBreakFlg;				// 袋をぶっ壊したか
	/// <summary>
	/// Set by bagBg10Click when the bucket is used on the cut bag; bossClick needs it together with
	/// a selected item5 for the true ending.
	/// </summary>
	private bool bBaketsuKomugiFlg;			// 小麦が手に入ったか
	private bool bBg12TalkFlg;				// 部屋12の本棚をクリックしたか
	/// <summary>
	/// Set when the rifle breaks the item-5 gallery picture; from then on the broken Gallery5_2 is
	/// shown and clicking it only opens its zoom.
	/// </summary>
	private bool bGalleryDropFlg;			// アイテム5のギャラリー壊れたか
	/// <summary>
	/// True while the boss fight runs; goEnding and countAttackTime clear it, and both flash loops
	/// stop at their next check.
	/// </summary>
	private bool bBossAttackFlg;			// 部屋12オオカミアタックフラグ
	private bool bWinFlg;					// 勝利フラグ
	private bool bBossFlg;					// ボスフラグ
	/// <summary>
	/// Seconds elapsed in the boss attack, added each frame by countAttackTime and zeroed by
	/// bossClick; once above fAttackLimit both flash loops stop.
	/// </summary>
	private float fAttackTime;				// アタック持ち時間
	/// <summary>
	/// Length of the linear iTween growth of the wolf and its hands. With fAttackLimit at 5 the
	/// timer runs out when the growth is about five sevenths done.
	/// </summary>
	private float fMaxSizeTime = 7f;		// オオカミが最大サイズになるまでの時間
	private float fAttackLimit = 5f;		// アタック制限時間
	/// <summary>
	/// Base unit for the ending fades: goEnding fades the red in over redTime*1.5 = 1.5 s and waits
	/// redTime*1.7 = 1.7 s before the bad-end black.
	/// </summary>
	private float redTime = 1f;				// 赤背景のフェード時間
	/// <summary>
	/// Each flash loop pass is two waits of this length, 0.4 s; the 601-pass cap is about 240 s,
	/// far longer than the fight.
	/// </summary>
	private float flashInterval = 0.2f;		// フラッシュ間隔
	private GameObject goWolf;				// オオカミ
	private iTween itWolfAttack;			// 狼主線移動
	private bool bFlashFlg;					// フラッシュフラグ
	private GameObject goFlashObj;			// フラッシュオブジェクト
	private UISprite uisFlashObj;			// フラッシュイメージ
	private GameObject goFlashObj2;			// フラッシュ消すオブジェクト
	private UISprite uisFlashObj2;			// フラッシュ消すイメージ
	private GameObject goWhiteObj;			// 白フラッシュ
	private UISprite uisWhiteObj;			// 白フラッシュイメージ
	private GameObject goWhiteObj2;			// 白フラッシュ
	private UISprite uisWhiteObj2;			// 白フラッシュイメージ
	private bool bDefaetBossFlg;			// ボスを倒したフラグ
	private GameObject goBackRed;			// 赤背景
	private UISprite uisBackRed;			// 赤背景	
	private GameObject goBackWhite;			// 白背景
	/// <summary>
	/// Both are reset at the start of every zoomStartClick and set only by its Item2 or Item4 case;
	/// createHookRope reads them to know which item is zoomed.
	/// </summary>
	private bool bItem2ZoomFlg;				// アイテム2をズーム表示している時は真
	private bool bItem4ZoomFlg;				// アイテム4をズーム表示している時は真

	
	/// <summary>
	/// Reused argument array in the form {panel number, zoom type}, matching what zoomStartClick
	/// and zoomEndClick parse.
	/// </summary>
	private string[]	zoomArr;			// ズームパネルアトラス切り替え
	/// <summary>
	/// Talk number for startTalk; it is stored in a field because Invoke cannot pass arguments.
	/// </summary>
	private int iTalkNo;					// しゃべる文章の番号
	private bool bBookOpenFlg;				// 分厚い本　1・右、2・左	
	/// <summary>
	/// Tracks whether the room-13 shelf cover is open; crackClick only works while it is true.
	/// </summary>
	private bool 		bShelfBg13OpenFlg;	// 本棚ズームが開かれたか
	/// <summary>
	/// goWhiteIn is the short white flash shown on each boss click; goBlackIn is the fade-to-black
	/// built in goEnding.
	/// </summary>
	private GameObject 	goWhiteIn;			// 白画面順番変える用　	
	private GameObject 	goBlackIn;			// 黒画面順番変える用


	//----------------
	//-- Default
	//----------------	
	void Awake(){	
		// Root of this object's hierarchy.
		masterObj = this.gameObject.transform.root.gameObject;
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		// The shared setup runs first; the stage values below are written after it.
		gameManagerObj.baseAwake();	
		GameinfoScript.challengeStageNum = 7; 	// Stage7
		gameManagerObj.iChalengeStage = 7;		// クリアしたステージの保存に使用
		// Room 13 is both the starting view and the panel number that Start turns into the prefab
		// path "Prefabs/GameSecne/View13".
		gameManagerObj.iViewNum = 13; 			// どの部屋から始まるか
		gameManagerObj.panelViewNumber = 13; // ステージ開始時の部屋のpanelnoを指定
	}
	
	// Use this for initialization
	IEnumerator Start () {			
		// 共通Start
		gameManagerObj.baseStart();
		
		// 「誰もいない暗室」を生成する default true
		goBlack = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Black", gameManagerObj.goUIPanel.transform);
		
		// ヒントの上限・下限
		gameManagerObj.iHintMaxPage = 1;
		// Hints for this stage cover one page starting at index 31.
		gameManagerObj.iHintStartIndex = 31;
		
		// フラグ設定
		gameManagerObj.goFooterBtnRight.SetActive(false);
		// Left and right footer arrows are hidden, so rooms are changed through doors and the
		// center button.
		gameManagerObj.goFooterBtnLeft.SetActive(false);
		// フラグ設定_ステージクリア
		gameManagerObj.keyFlg 					= true;	// 	ドア2のカギ
		gameManagerObj.bDriverSetFlg 			= true;	// ドライバーをネジにはめたらtrue
		gameManagerObj.bGateOpenFlg 			= true;	// バリケード
		gameManagerObj.bBarrelFlg 				= true;	// barrelがClickされたらtrue
		gameManagerObj.bLockPanelOpenFlg 		= true;	// LockPanelが開いたらtrue
		gameManagerObj.bHariganeReleaseFlg 		= true;	// 棒使って　針金引き抜く
		gameManagerObj.bShelfUnderLeftFlg 		= true;	// 鍵　取得
		gameManagerObj.bColorPanelOKFlg 		= true;	// カラーパネルOKBtnClicから
		gameManagerObj.bLockPanelReleaseFlg 	= true;	// 濡れ雑巾で鍵穴を拭いたらtrue。
		gameManagerObj.bPostNobSetFlg 			= true;	// ポスト　設置
		gameManagerObj.bSuisyaOpenFlg 			= true;	// KaidanReverseBtnClicでTrue
		gameManagerObj.bHandleSetFlg 			= true;	// ハンドルをセットしたらtrue
		gameManagerObj.bBoxBg6ClashFlg 			= true;	// 正しい順番でボタンを押したらtrue
		gameManagerObj.bPullOutHariganeFlg 		= true;	// 棒使って　針金引き抜く
		gameManagerObj.bSuisyaWaterFlg 			= true;	// ハンドル　クリック
		gameManagerObj.bShelfBg7OpenFlg			= true;	// 	棚を開けた時
		gameManagerObj.bOilCanOpenFlg			= true;  // ペンキ入れ　開けた時
		gameManagerObj.bBreakerOkFlg 			= true;
		gameManagerObj.bDoorBg3Flg 				= true;	// ドア
		gameManagerObj.bLampBg10OnFlg 			= true;	// ランプをつけた時
		gameManagerObj.bSuisyaBoxScrew1OffFlg 	= true;	// 床の木箱を開けた時	
		gameManagerObj.bSuisyaBoxScrew2OffFlg 	= true;	// 床の木箱を開けた時	
		gameManagerObj.bScrew1OffFlg			= true;
		gameManagerObj.bScrew2OffFlg			= true;
		gameManagerObj.bShelfBg10GetFlg			= true;	// 壁棚から鍵を取ったか
		gameManagerObj.bLightingFlg 			= true;
		gameManagerObj.bFirePlaceChangeFlg		= true;	// 暖炉の背景を差し替えるフラグ	
		gameManagerObj.bLeverSetFlg				= true;	// レバーをセットしたか
		gameManagerObj.bGateOpenFlg 			= true;	// バリケード
		gameManagerObj.bPostOilFlg 				= true;	// ポストに油塗った時
		gameManagerObj.bPullOutLockOpenFlg		= true;	// 引き出しの下を開けた時
		gameManagerObj.bWallShelfLeftFlg 		= true;	// 壁棚を横スライドさせたか
		gameManagerObj.bSuisyaStopFlg 			= true;	// 水車を逆回転させたか
		
		// 値を変数にセットする_ステージクリア
		GameinfoScript.bBadEndFlg 	= false;	// ベッドに入ったらbadエンド　ステージ5
		GameinfoScript.bNomalEnd1Flg 	= false;	// ステージクリアしたらtrue
		GameinfoScript.bNomalEnd2Flg 	= false;	// ステージクリアしたらtrue
		GameinfoScript.bTrueEndFlg 	= false;	// ステージクリアしたらtrue
		
		AudioManager.instance._BGM_SetData("Game1", false, 1f, true); // 4番目の引数をfalseにすると、インスタンスの削除が行なわれない。
		AudioManager.instance._BGM_Play("Game1"); 
		
		// フッター表示
		gameManagerObj.setFotterButtonActive();  // フッター表示 	
		
		// 直書きで設定
		gameManagerObj.gbmFooterBtnCenter.intArgument = 3; // 部屋3にセット
		
		// ヒントのはてなマークを非表示にする
		gameManagerObj.goFooterBtnCenter.SetActive(false);
		
		// 会話
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		
		// The wolf cry plays half a second after the opening talk starts.
		yield return new WaitForSeconds(0.5f);		
		AudioManager.instance._SE_Play("wolf", false); 	
		
		// 部屋のパネル生成	
		goKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Key", gameManagerObj.goUIPanel.transform);
		// The value 10 is the blank state of a lock digit, drawn as "_"; inputLockPanel steps it
		// 10 → 0 → 1 … 9 → 10.
		gameManagerObj.iLockNumber1 = 10;
		gameManagerObj.iLockNumber2 = 10;
		gameManagerObj.iLockNumber3 = 10;
		gameManagerObj.iLockNumber4 = 10;		
				
		// The center footer button calls doorMove with 3, taking the player to room 3.
		gameManagerObj.gbmFooterBtnCenter.functionName = "doorMove"; 	
		gameManagerObj.gbmFooterBtnCenter.intArgument = 3; 
		// The starting room panel is built from panelViewNumber; footerViewChangeClick later looks
		// up children of goPanelView1.
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View"+gameManagerObj.panelViewNumber, gameManagerObj.goUIPanel.transform);
	}

	// Update is called once per frame
	void Update () {
	

	}
	
	// View間移動 _ステージ別に記述
	private void startTalk() {  
		// Target of Invoke("startTalk"), which passes no arguments, so the talk number comes from
		// iTalkNo set just before.
		gameManagerObj.GCtalkingframemanager.StartTalking(iTalkNo);
	}
	
	/// <summary>
	/// Handles every room change: the base call swaps the room panel, then this method removes
	/// stage objects from the old room and adds the ones the new room needs from the current flags.
	/// </summary>
	private void footerViewChangeClick(int paramViewNumber){
		// Ignored while movement is locked, such as during talks or animations that cleared
		// bMoveOKFlg.
		if(!gameManagerObj.bMoveOKFlg){
			return;
		}
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		// 開放
		if(goBlack){
			Destroy(goBlack);
			goBlack		= null;
		}
		if(goEffect){
			Destroy(goEffect);
			goEffect	= null;
		}
		// ギャラリー
		if(gameManagerObj.goGalleryItem){
			Destroy(gameManagerObj.goGalleryItem);
			gameManagerObj.goGalleryItem = null;
		}	
		
		// Room 1: the axe rope and fake well belong to room 2 and are removed; the first visit
		// delays talk 21 by one second and locks movement.
		if(paramViewNumber == 1){
			if(goAxRope){ // 斧に結ばれた紐
				Destroy(goAxRope);
				goAxRope		= null;
			}
			if(goIdo2){ // 今回は表示させない
				Destroy(goIdo2);
				goIdo2			= null;
			}
			if(!bBg1TalkFlg){
				bBg1TalkFlg		= true;
				iTalkNo 		= 21;
				gameManagerObj.bMoveOKFlg = false;
				Invoke("startTalk",1f); 
			}

		}else if(paramViewNumber == 2){
			// Room 2: rebuild the axe rope if the axe is on the stone, and always draw the fake
			// upper well.
			if(bStoneAxSetFlg){ // 石に立てかけた斧の表示とコライダーの差し替え
				goAxRope	 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/AxRope", gameManagerObj.goUIPanel.transform); 
			}
			goIdo2				= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Ido2", gameManagerObj.goUIPanel.transform);
			// The lookup needs the new room panel from the base call above; blanking the sprite
			// name leaves the collider object in place but draws nothing.
			goWellUpperCollider = gameManagerObj.goPanelView1.transform.FindChild("WellUpperCollider").gameObject;
			UISprite uisWellUpperCollider = goWellUpperCollider.GetComponent<UISprite>(); 	
			uisWellUpperCollider.spriteName	= string.Empty;

		}else if(paramViewNumber == 3){
			// Room 3: the rabbit talks once, delayed one second, and the key is removed because it
			// belongs to room 13.
			if(!bRabbitTalkFlg){ // ウサギがしゃべる_優先度低
				bRabbitTalkFlg	= true;
				iTalkNo			= 9;
				gameManagerObj.bMoveOKFlg = false;
				Invoke("startTalk",1f); 				
			}
			if(goKey){ // 鍵をもっていない状態だったら
				Destroy(goKey);
				goKey = null;
			}
		
		}else if(paramViewNumber == 4){ // ボス部屋へ行く場合
			
		}else if(paramViewNumber == 5){ // stone_rope関係	
			// Room 5: the rope is removed; the item-5 gallery picture appears only while the saved
			// iGalleryNo05 is 0, broken at (101,-250) with its TweenPosition disabled so it stays
			// put, or intact at (4,0).
			if(goRope){
				Destroy(goRope);
				goRope 	= null;
			}
			if(PlayerPrefs.GetInt("iGalleryNo05") == 0){ // 壊れる前の絵出現
				if(bGalleryDropFlg){
					if(!gameManagerObj.goGalleryItem){ 
						gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery5_2", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(101,-250,0));
			  			TweenPosition tpGalleryItem = gameManagerObj.goGalleryItem.GetComponent<TweenPosition>();
						tpGalleryItem.enabled = false;
					}
				}else{
					if(!gameManagerObj.goGalleryItem){ 
						gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery5", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(4,0,0));
					}
				}
			}
			if(goSumiOnPaper){
				Destroy(goSumiOnPaper);
				goSumiOnPaper 	= null;
			}
		}else if(paramViewNumber == 6){
			// Room 6: the rope is drawn only while item4 has not been taken, at the dropped
			// position (-19,-86) after the shot.
			if(!gameManagerObj.item4GetFlg){
				if(bRopeDropFlg){ // ズーム3のライフルを上にスライドさせた後か
					goRope 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Rope2", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(-19,-86,0));
				}else{
					goRope 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Rope", gameManagerObj.goUIPanel.transform);
				}
			}
			// The box on the water wheel is hidden here; this needs gameManagerObj.goSuisya to
			// have a child named "Box".
			goBoxOnSuisya = gameManagerObj.goSuisya.transform.FindChild("Box").gameObject;
			goBoxOnSuisya.SetActive(false);
		}else if(paramViewNumber == 7){
			// Room 7 draws the picture on the paper and removes the torn bag of room 10.
			goSumiOnPaper 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/SumiOnPaper", gameManagerObj.goUIPanel.transform);
			if(goBagBreakOnView){
				Destroy(goBagBreakOnView);
				goBagBreakOnView 	= null;
			}
				
		}else if(paramViewNumber == 8 || paramViewNumber == 9){
			if(goSumiOnPaper){
				Destroy(goSumiOnPaper);
				goSumiOnPaper 	= null;
			}
			if(goBagBreakOnView){ 
				Destroy(goBagBreakOnView);
				goBagBreakOnView 	= null;
			}
			
		}else if(paramViewNumber == 10){
			// Room 10 shows the torn bag once bagBg10Click has cut it.
			if(bBagBreakFlg){ 
				goBagBreakOnView 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/BagBreakOnView", gameManagerObj.goUIPanel.transform);
			}

		}else if(paramViewNumber == 11){
			if(goBagBreakOnView){
				Destroy(goBagBreakOnView);
				goBagBreakOnView 	= null;
			}
			
		}else if(paramViewNumber == 12){			
			// ギャラリー
			if(PlayerPrefs.GetInt("iGalleryNo06") == 0){ 
				gameManagerObj.goGalleryItem= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery6", gameManagerObj.goUIPanel.transform);				
			}
			//フェードの黒
			GameObject goBg12Black = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Bg12Black", gameManagerObj.goUIPanel.transform);
			Destroy(goBg12Black,1.5f); 	
			goBg12Black 			= null;
					
		}else if(paramViewNumber == 13 && !gameManagerObj.item1GetFlg){ // 鍵をもってない時　鍵の描画
			goKey 			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Key", gameManagerObj.goUIPanel.transform);
		}
		// Frees assets left unused by the objects destroyed above.
		Resources.UnloadUnusedAssets(); 
	}
	
	// ギャラリーボタンクリック
	private IEnumerator galleryItem5Click(){
		// A broken picture only opens its zoom. Otherwise only a selected rifle acts: it marks the
		// picture broken, swaps it for Gallery5_2, fades a shot effect at x 333 over 0.5 s and
		// locks movement for that time. The effect stays until the next room change destroys it.
		if(bGalleryDropFlg){ // 画像が壊れているならば
			zoomArr = new string[]{"5","Nomal"};
			gameManagerObj.galleryZm(zoomArr);
		}else{			
			if(gameManagerObj.bItem3ChoiceFlg){ 
				AudioManager.instance._SE_Play("Rifle", false);				
				bGalleryDropFlg 			= true; 				
				gameManagerObj.bMoveOKFlg 	= false; 				
				Destroy(gameManagerObj.goGalleryItem);
				gameManagerObj.goGalleryItem= null;
				goEffect 					= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Effect", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(333,0,0));
				TweenAlpha.Begin (goEffect, 0.5f, 0f);					
				gameManagerObj.goGalleryItem= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery5_2", gameManagerObj.goUIPanel.transform);					
				yield return new WaitForSeconds(0.5f);
				gameManagerObj.bMoveOKFlg 	= true; 
			}
		}
	}
	
	/// <summary>
	/// Target of the center footer button and of the door clicks: changes room, then stops the
	/// walking sound and plays the door.
	/// </summary>
	public void doorMove(int moveNo){ 
		footerViewChangeClick(moveNo);
		AudioManager.instance._SE_Stop(new string[]{"Walk"}); 
		AudioManager.instance._SE_Play("DoorOpen", false); 
	}
	
	private void doorClick(){ 
		gameManagerObj.baseDoorClick(); 
	}
	//アイテム取得　_ステージ別に記述
	public void itemGet(string itemType){
		// Each case returns early if the item is already held, otherwise sets the icon sprite for
		// the shared pickup and destroys the object on screen.
		switch(itemType){
		case "Item1":												// 鍵
			if(gameManagerObj.item1GetFlg){ return; }
			gameManagerObj.iconSpriteName 	= "Iconitem_Key6";
			Destroy(goKey);goKey 			= null;
			break;
		case "Item2":												// おの
			// The axe can be taken a second time when it is leaning on the stone, so the guard
			// only returns when it is held and not on the stone.
			if(gameManagerObj.item2GetFlg && !bStoneAxSetFlg){ return; }
			if(bHookRopeFlg){ // 縄と結んだ斧の場合
				gameManagerObj.iconSpriteName 	= "Iconitem_OnoRope"; 
			}else{
				gameManagerObj.iconSpriteName 	= "Iconitem_Ono"; 
			}
			// A loose axe is a single object; an axe on the stone is drawn as the rope and hook
			// overlays, and both go.
			if(!bStoneAxSetFlg){
				Destroy(goAx);goAx 				= null;
			}else{
				Destroy(goAxRope);		goAxRope	= null;
				Destroy(goHookRope);	goHookRope	= null;
			}
			Resources.UnloadUnusedAssets(); 
			break;
		case "Item3":											// ライフル
			if(gameManagerObj.item3GetFlg){ return; }
			gameManagerObj.iconSpriteName 	= "Iconitem_Rifle";
			Destroy(goRifle);goRifle 		= null;
			break;
		case "Item4":											// 縄
			if(gameManagerObj.item4GetFlg){ return; }
			gameManagerObj.iconSpriteName 	= "Iconitem_rope";
			Destroy(goRope);goRope 			= null;
			break;
		case "Item5":											// バケツ小麦
			if(gameManagerObj.item5GetFlg){ return; }
			gameManagerObj.iconSpriteName 	= "Iconitem_baketsu"; 
			Destroy(goBaketsu);goBaketsu 	= null;
			Resources.UnloadUnusedAssets(); 
			break;
		}
		// 共通処理
		gameManagerObj.baseItemGet(itemType, gameManagerObj.iconSpriteName);
		
		// After the first axe pickup or the rifle, the shelf zoom is reopened and redrawn as open;
		// after the bucket, the well-bottom zoom comes back.
		if((itemType == "Item2" && !bStoneAxSetFlg) || itemType == "Item3"){ // 本棚のズームに戻る
			zoomArr = new string[]{"1","ShelfBg13"};
			zoomStartClick(zoomArr);
			shelfBg13Click("Open");
		}else if(itemType == "Item5"){ // 部屋2ズームでアイテムを手に入れた時
			zoomArr = new string[]{"1","WellBottom"};
			zoomStartClick(zoomArr);
		}	
		// All other sound effects stop first so the pickup sound is heard alone.
		AudioManager.instance._SE_StopALL(false);
		AudioManager.instance._SE_Play("ItemGet", false);
		// Cleared only after the checks above used it; clearing it earlier would send an axe taken
		// from the stone back to the shelf zoom.
		if(itemType == "Item2" && bStoneAxSetFlg){ // 石に立てかけた斧を回収したか
			bStoneAxSetFlg = false;
		}
	}

	// 遊び開始時の処理	
	public IEnumerator startStage() {
		// Locks movement, fades goBlack to transparent over one second, then starts talk 4;
		// goBlack must still exist, and it only does until the first room change.
		gameManagerObj.bMoveOKFlg = false;
		float waitTime = 1f;
		TweenAlpha.Begin (goBlack, waitTime, 0f);
		yield return new WaitForSeconds(waitTime);
		gameManagerObj.GCtalkingframemanager.StartTalking(4);
	}
	
		
	// ItemChoice	
	private void itemChoiceOn(string[] argumentArr){
		// Item selection is handled entirely by the shared method.
		gameManagerObj.baseItemChoiceOn(argumentArr);		
	}
		
	// Zoom画像パネル表示_部屋毎に記述
	public void zoomStartClick(string[] argumentArr){
		// The arguments are {panel number, zoom type}; int.Parse throws if the first entry is not
		// an integer.
		int iZoomPanelNo 	= int.Parse(argumentArr[0]);
		string strZoomType 	= argumentArr[1];
		
		if(!gameManagerObj.bMoveOKFlg){ 
			return; 
		}
		// たまに左右カーソルボタンでもZoomできてしまう不具合対策
		if((gameManagerObj.bPullOutLockOpenFlg && strZoomType == "PullOutLock") || (gameManagerObj.bWallShelfLeftFlg && strZoomType == "WallShelfLock")){
			return; 
		}
		
		// ズーム画像パネルを表示する
		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(strZoomType, iZoomPanelNo);
		bItem2ZoomFlg = false; 	// アイテム2をズーム表示している時は真
		bItem4ZoomFlg = false;	// アイテム4をズーム表示している時は真
		switch(strZoomType){ 
		// In the item zooms the talk footer button is pointed at zoomEndClick with the same type
		// and panel, so closing the talk closes the zoom.
		case "Item1": // 鍵
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(42, "Item");
			gameManagerObj.gbmSerifFotter.functionName	= "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument	= iZoomPanelNo;				
			gameManagerObj.uisZmItem1Img.spriteName 	= "item_Key6";
			break;
		case "Item2": // おの
			// The roped-axe overlay is built only if none is showing yet, after the hook rope has
			// been made.
			if(bHookRopeFlg && goHookRope == null){ // 斧にロープを括り付けた　ズームパネル表示して会話
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(44, "Item"); 
				goHookRope 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/HookRope", gameManagerObj.goPanelZoom.transform); 
			}else{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(43, "Item");
			}
			
			// Clicking the zoomed axe tries to tie the rope only while the axe is held and not on
			// the stone.
			if(gameManagerObj.item2GetFlg && !bStoneAxSetFlg){ 
				gameManagerObj.gbmZmItem2.functionName		= "createHookRope"; 
			}
			
			gameManagerObj.gbmSerifFotter.functionName		= "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument		= strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument		= iZoomPanelNo;				
			gameManagerObj.uisZmItem2Img.spriteName 		= "item_Ono"; 
			bItem2ZoomFlg 	= true;
			break;
		case "Item3": // ライフル
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(47, "Item");
			gameManagerObj.gbmSerifFotter.functionName	= "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument	= iZoomPanelNo;				
			gameManagerObj.uisZmItem3Img.spriteName 	= "item_Rifle";
			break;
		case "Item4": // 縄
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(46, "Item");	
			// Clicking the zoomed rope tries to tie it to the axe once the rope is held.
			if(gameManagerObj.item4GetFlg){ 
				gameManagerObj.gbmZmItem4.functionName			= "createHookRope";
			}				
			gameManagerObj.gbmSerifFotter.functionName	= "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument	= iZoomPanelNo;				
			gameManagerObj.uisZmItem4Img.spriteName 	= "item_rope";
			bItem4ZoomFlg 	= true;
			break;
		case "Item5": // バケツ→小麦
			// With flour already in the bucket, its overlay is added and kept in uisBaketsuKomugi
			// for baketsuClick.
			if(bBaketsuKomugiFlg){ // 袋から小麦粉を手に入れた 
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(4, "Item"); 
				goBaketsuKomugi 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/BaketsuKomugi", gameManagerObj.goPanelZoom.transform); 
				uisBaketsuKomugi	= (UISprite)goBaketsuKomugi.GetComponent("UISprite");
			}else{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(45, "Item");
			}
			// Once held, clicking the bucket calls baketsuClick with "Up" first.
			if(gameManagerObj.item5GetFlg){
				gameManagerObj.gbmZmItem5.functionName		= "baketsuClick"; 
				gameManagerObj.gbmZmItem5.strArgument		= "Up";
			}
			gameManagerObj.uisZmItem5Img.spriteName 		= "item_baketsu";
			gameManagerObj.gbmSerifFotter.functionName		= "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument		= strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument		= iZoomPanelNo;			
			break;
		
		// The paper zoom shows its "Sumi" child, which must exist under goZmPaper.
		case "Paper": // 3にもっていくと出現
			goPaperSumi	 	= gameManagerObj.goZmPaper.transform.FindChild("Sumi").gameObject; 
			goPaperSumi.SetActive(true);
			break;
		case "Book": // 部屋3のズーム　分厚い本
			goZmShelfBook 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmShelfBook", gameManagerObj.goPanelZoom.transform);
			uisZmShelfBook	= (UISprite)goZmShelfBook.GetComponent("UISprite");
			break;
			
		// The shelf zoom's CrackCollider and Cover children are cached; shelfBg13Click and
		// crackClick depend on them.
		case "ShelfBg13": // ステージの部屋13のズーム　
			goZmShelfBg13 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/ZmShelfBg13", gameManagerObj.goPanelZoom.transform);
			goCrackCollider		= goZmShelfBg13.transform.FindChild("CrackCollider").gameObject;
			goZmShelfBg13Cover 	= goZmShelfBg13.transform.FindChild("Cover").gameObject;
			uisZmShelfBg13Cover	= (UISprite)goZmShelfBg13Cover.GetComponent("UISprite");
			gbmZmShelfBg13 		= (GameButtonManager)goZmShelfBg13Cover.GetComponent("GameButtonManager");
			gameManagerObj.callZmBg();
			break;			
		// Rebuilds the code lock and copies the stored digits into the digit sprites, so an
		// earlier entry is shown again on reopening; 10 shows as "_".
		case "ShelfBg13Lock": // ステージ部屋13のズーム　本棚の鍵
			goZmShelfBg13Lock 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/ZmShlefBg13Lock", gameManagerObj.goPanelZoom.transform);
			gameManagerObj.callZmBg();
			gameManagerObj.goZmLockNum1 	= goZmShelfBg13Lock.transform.FindChild("ImgNum1").gameObject;
			gameManagerObj.goZmLockNum2 	= goZmShelfBg13Lock.transform.FindChild("ImgNum2").gameObject;
			gameManagerObj.goZmLockNum3 	= goZmShelfBg13Lock.transform.FindChild("ImgNum3").gameObject;
			gameManagerObj.goZmLockNum4 	= goZmShelfBg13Lock.transform.FindChild("ImgNum4").gameObject;
			gameManagerObj.uisZmLockNum1	= (UISprite)gameManagerObj.goZmLockNum1.GetComponent("UISprite");
			gameManagerObj.uisZmLockNum2	= (UISprite)gameManagerObj.goZmLockNum2.GetComponent("UISprite");
			gameManagerObj.uisZmLockNum3	= (UISprite)gameManagerObj.goZmLockNum3.GetComponent("UISprite");
			gameManagerObj.uisZmLockNum4	= (UISprite)gameManagerObj.goZmLockNum4.GetComponent("UISprite"); 
			if(gameManagerObj.iLockNumber1 == 10){ 
				gameManagerObj.uisZmLockNum1.spriteName = ImgTopName+"_"; 
			}else{
				gameManagerObj.uisZmLockNum1.spriteName = ImgTopName+gameManagerObj.iLockNumber1.ToString();
			}
			if(gameManagerObj.iLockNumber2 == 10){ 
				gameManagerObj.uisZmLockNum2.spriteName = ImgTopName+"_";
			}else{
				gameManagerObj.uisZmLockNum2.spriteName = ImgTopName+gameManagerObj.iLockNumber2.ToString();
			}
			if(gameManagerObj.iLockNumber3 == 10){ 
				gameManagerObj.uisZmLockNum3.spriteName = ImgTopName+"_";
			}else{
				gameManagerObj.uisZmLockNum3.spriteName = ImgTopName+gameManagerObj.iLockNumber3.ToString();
			}
			if(gameManagerObj.iLockNumber4 == 10){ 
				gameManagerObj.uisZmLockNum4.spriteName = ImgTopName+"_"; 
			}else{
				gameManagerObj.uisZmLockNum4.spriteName = ImgTopName+gameManagerObj.iLockNumber4.ToString();
			}
			break;
			
		case "Stone":
			// 石に立てかけた斧
			if(bStoneAxSetFlg){
				goZmStoneAx 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmStoneAx", gameManagerObj.goPanelZoom.transform);
			}
			break;
		case "WellBottom":				
			// Well bottom: the bucket is drawn only until item5 is taken, gallery picture 1 while
			// iGalleryNo01 is 0, and the cancel button is hidden while this zoom is up.
			goWellBottom 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/WellBottom", gameManagerObj.goPanelZoom.transform);
			if(!gameManagerObj.item5GetFlg){
				goBaketsu 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Baketsu", gameManagerObj.goPanelZoom.transform);
			}
			if(PlayerPrefs.GetInt("iGalleryNo01") == 0){ // ギャラリー 
				gameManagerObj.goGalleryZmItem= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery1", gameManagerObj.goPanelZoom.transform);				
			}
			gameManagerObj.callZmBg();	
			gameManagerObj.goCancelBtn.SetActive(false);
			break;
		case "Bg10Bag": 
			// The torn bag is drawn only after the axe has cut it.
			if(bBagBreakFlg){
				goBagBreak 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/BagBreak", gameManagerObj.goUIPanel.transform);
			}
			break;			
		}
		// Frees assets left unused by the zoom objects cleared above.
		Resources.UnloadUnusedAssets(); 
	}
	//  Zoom終わり
	// zoomEndClick_ステージ別に記述
	private void zoomEndClick(string[] argumentArr){ 
		// Ignored while movement is locked; the base close runs before the stage-specific cleanup.
		if(!gameManagerObj.bMoveOKFlg){ 
			return; 
		}
		int iZoomPanelNo 		= int.Parse(argumentArr[0]); 
		string strZoomType 		= argumentArr[1]; 
		gameManagerObj.baseZoomEndClick(strZoomType, iZoomPanelNo);
		
		switch(strZoomType){
		case "Item2" : case "Item3" : // 斧・ライフル	
			// An axe or rifle not yet taken came from the shelf, so the shelf zoom is reopened and
			// redrawn as open.
			if((strZoomType == "Item2" && !gameManagerObj.item2GetFlg) || (strZoomType == "Item3" && !gameManagerObj.item3GetFlg)){ // 未取得なら本棚のズームに戻る
				zoomArr = new string[]{"1","ShelfBg13"};
				zoomStartClick(zoomArr);
				shelfBg13Click("Open");
			}
			if(goHookRope){ // 斧にロープを括り付けた表示を消す
				Destroy(goHookRope);
				goHookRope 		= null;
			}
			break;	
		// The flour overlay is removed; while the bucket is still not held, the well-bottom zoom
		// is shown again.
		case "Item5": // バケツ
			if(goBaketsuKomugi){
				Destroy(goBaketsuKomugi);
				goBaketsuKomugi	= null;
			}
			if(!gameManagerObj.item5GetFlg){
				zoomArr = new string[]{"1","WellBottom"};
				zoomStartClick(zoomArr); 
			}
			break;
			
		case "ShelfUpper":
			if(goBook){
				Destroy(goBook);goBook = null;
			}
			break;		
		// Closing the book returns to the upper-shelf zoom it came from.
		case "Book": // 分厚い本のズーム  
			Destroy(goZmShelfBook);
			goZmShelfBook 	= null;
			zoomArr	= new string[]{"1","ShelfUpper"}; 
			zoomStartClick(zoomArr);
			break;
			
		// Closing the shelf zoom also removes the axe, rifle and break drawn inside it.
		case "ShelfBg13": // ステージの部屋13のズーム　  
			Destroy(goZmShelfBg13);
			goZmShelfBg13 	= null;
			if(goAx){
				Destroy(goAx);
				goAx 			= null;			
			}
			if(goRifle){
				Destroy(goRifle);
				goRifle 		= null;
			}
			if(goBreak){
				Destroy(goBreak);
				goBreak 		= null;
			}
			break;
		// Closing the code lock returns to the shelf zoom.
		case "ShelfBg13Lock": // ステージの部屋13のズーム　本棚の鍵  
			Destroy(goZmShelfBg13Lock);
			goZmShelfBg13Lock = null;
			zoomArr	= new string[]{"1","ShelfBg13"}; 
			zoomStartClick(zoomArr);
			break;
			
		case "Stone": // 石・斧 
			if(goZmStoneAx){
				Destroy(goZmStoneAx);
				goZmStoneAx 	= null;
			}
			break;
		// Leaving the well plays the bucket sound and removes the well, bucket and gallery
		// picture.
		case "WellBottom": // 井戸 
			AudioManager.instance._SE_StopALL(false); 
			AudioManager.instance._SE_Play("bucket2", false); 
			Destroy(goWellBottom);
			goWellBottom 	= null;
			if(goBaketsu){
				Destroy(goBaketsu);
				goBaketsu 		= null;
			}
			if(gameManagerObj.goGalleryZmItem){ // ギャラリー
				Destroy(gameManagerObj.goGalleryZmItem);
				gameManagerObj.goGalleryZmItem = null;
			}
			break;
		case "Bg10Bag":
			if(goBagBreak){
				Destroy(goBagBreak);
				goBagBreak 		= null;
			}
			break;
		}
		Resources.UnloadUnusedAssets(); 
	}
	
	// zmオブジェクト and 入力パネル
	private void zmObjAllNoneActive(){
		// Runs the shared clear, then destroys each stage zoom object that exists and nulls its
		// field; with nothing open only the base call has any effect.
		gameManagerObj.baseZmObjAllNoneActive();
		if(goBook){
			Destroy(goBook);
			goBook = null;
		}
		if(goZmShelfBg13){
			Destroy(goZmShelfBg13);
			goZmShelfBg13 = null;
		}
		if(goZmShelfBg13Lock){
			Destroy(goZmShelfBg13Lock);
			goZmShelfBg13Lock = null;
		}
		if(goZmShelfBook){
			Destroy(goZmShelfBook);
			goZmShelfBook 	= null;
		}
		if(goAx){
			Destroy(goAx);
			goAx 			= null;			
		}
		if(goRifle){
			Destroy(goRifle);
			goRifle 		= null;
		}
		if(goBreak){
			Destroy(goBreak);
			goBreak 		= null;
		}
		if(goHookRope){
			Destroy(goHookRope);
			goHookRope 		= null;
		}
		if(goZmStoneAx){
			Destroy(goZmStoneAx);
			goZmStoneAx 	= null;
		}
		if(goWellBottom){
			Destroy(goWellBottom);
			goWellBottom 	= null;
		}
		if(goBaketsu){
			Destroy(goBaketsu);
			goBaketsu 		= null;
		}
		if(goBagBreak){
			Destroy(goBagBreak);
			goBagBreak 		= null;
		}
		if(goBaketsuKomugi){
			Destroy(goBaketsuKomugi);
			goBaketsuKomugi = null;
		}
		
		if(gameManagerObj.goGalleryZmItem){ 
			Destroy(gameManagerObj.goGalleryZmItem);
			gameManagerObj.goGalleryZmItem = null;
		}
	}
		
	// 入力パネル
	private IEnumerator inputLockPanel(string[] argumentArr){ 
		// Presses do nothing once the shelf is unlocked.
		if(bShelfBg13LockOpenFlg){ 
			yield break;
		}		
		AudioManager.instance._SE_Play("SafeButton", false); 
		int maxNum	= 0;
		// The arguments are {digit index 1–4, direction}; only "down" changes a digit, and any
		// other direction only rebuilds the text and checks it.
		int btnNo 	= int.Parse(argumentArr[0]);
		string btnType = argumentArr[1];
		
		// Each press adds one and wraps past 10 to 0: a blank digit (10) becomes 0, 9 becomes 10
		// and shows "_" again.
		if(btnType == "down") {
			maxNum = 10;
			switch(btnNo){
			case 1:
				gameManagerObj.iLockNumber1 ++;
				if(gameManagerObj.iLockNumber1 > maxNum){
					gameManagerObj.iLockNumber1 = 0;
				}
				if(gameManagerObj.iLockNumber1 == 10){ 
					gameManagerObj.uisZmLockNum1.spriteName = ImgTopName+"_";
				}else{
					gameManagerObj.uisZmLockNum1.spriteName = ImgTopName+gameManagerObj.iLockNumber1.ToString();
				}
				break;
			case 2:
				gameManagerObj.iLockNumber2 ++;
				if(gameManagerObj.iLockNumber2 > maxNum){
					gameManagerObj.iLockNumber2 = 0;
				}
				if(gameManagerObj.iLockNumber2 == 10){ 
					gameManagerObj.uisZmLockNum2.spriteName = ImgTopName+"_";
				}else{
					gameManagerObj.uisZmLockNum2.spriteName = ImgTopName+gameManagerObj.iLockNumber2.ToString();
				}
				break;
			case 3:
				gameManagerObj.iLockNumber3 ++;
				if(gameManagerObj.iLockNumber3 > maxNum){
					gameManagerObj.iLockNumber3 = 0;
				}
				if(gameManagerObj.iLockNumber3 == 10){ 
					gameManagerObj.uisZmLockNum3.spriteName = ImgTopName+"_";
				}else{
					gameManagerObj.uisZmLockNum3.spriteName = ImgTopName+gameManagerObj.iLockNumber3.ToString();
				}
				break;
			case 4:
				gameManagerObj.iLockNumber4 ++;
				if(gameManagerObj.iLockNumber4 > maxNum){
					gameManagerObj.iLockNumber4 = 0;
				}
				if(gameManagerObj.iLockNumber4 == 10){ 
					gameManagerObj.uisZmLockNum4.spriteName = ImgTopName+"_";
				}else{
					gameManagerObj.uisZmLockNum4.spriteName = ImgTopName+gameManagerObj.iLockNumber4.ToString();
				}
				break;
			}
		} 
		
		// The four digits are joined as text; a blank digit adds "10", so digits 1, 2, 10, 10 give
		// "121010", and the text is four to eight characters long.
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() 
									+ gameManagerObj.iLockNumber2.ToString() 
									+ gameManagerObj.iLockNumber3.ToString() 
									+ gameManagerObj.iLockNumber4.ToString(); 
		
		// A match plays the unlock sound and, with movement locked, flashes a white overlay at
		// depth 3000 up to 0.6 alpha and back over 0.4 s, then says it is unlocked and hides the
		// center button.
		if(strLockWord == gameManagerObj.strLockText && !bShelfBg13LockOpenFlg){ // 13の本棚ロック解除			
			AudioManager.instance._SE_Play("KeyOpen", false);			
			gameManagerObj.bMoveOKFlg 	= false;
			float fWaitTime = 0.2f;
			gameManagerObj.goWhite 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut", gameManagerObj.goUIPanel.transform);
			UISprite uisWhite			= (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			uisWhite.depth 				= 3000;
			TweenAlpha.Begin (gameManagerObj.goWhite, fWaitTime, 0.6f);
			yield return new WaitForSeconds(fWaitTime);
			TweenAlpha.Begin (gameManagerObj.goWhite, fWaitTime, 0f);					
			yield return new WaitForSeconds(fWaitTime);	
			gameManagerObj.bMoveOKFlg 	= true;				
			Destroy(gameManagerObj.goWhite);
			gameManagerObj.goWhite 		= null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(26, "Common"); // 本棚の鍵が解除されました。
			gameManagerObj.goFooterBtnCenter.SetActive(false);
			bShelfBg13LockOpenFlg 		= true;
		}
	}
	// アイテム2とアイテム4　オノとロープを結ぶ
	private void createHookRope(){
		// Needs one item zoomed while the other is selected: the rope zoom with the axe selected,
		// or the axe zoom with the rope selected.
		if((bItem4ZoomFlg && gameManagerObj.bItem2ChoiceFlg) || (bItem2ZoomFlg && gameManagerObj.bItem4ChoiceFlg)){
			if(!bHookRopeFlg){
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(44, "Item"); 
				// From the rope zoom, that zoom is closed and the axe zoom opened to show the
				// result; from the axe zoom, the talk button is set to close Item2.
				if(bItem4ZoomFlg){
					zoomArr = new string[]{"1","Item4"};
					zoomEndClick(zoomArr);
					zoomArr = new string[]{"1","Item2"};
					zoomStartClick(zoomArr);
				}else{
					gameManagerObj.gbmSerifFotter.functionName	= "zoomEndClick";
					gameManagerObj.gbmSerifFotter.strArgument	= "Item2";
					gameManagerObj.gbmSerifFotter.intArgument	= 1;
				}
				
				// The rope is used up: its icon is spent and destroyed, its zoom removed, both
				// selections cleared, and the axe icon switched to the roped sprite.
				bHookRopeFlg 								= true;
				gameManagerObj.uisItem2Icon.spriteName 		= "Iconitem_OnoRope";
				gameManagerObj.costItemIcon(gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm); 
				Destroy(gameManagerObj.item4IconObj);gameManagerObj.item4IconObj = null;
				Destroy(gameManagerObj.goZmItem4);	gameManagerObj.goZmItem4	 = null;	
				gameManagerObj.goItemChoiceBg.SetActive(false);
				gameManagerObj.baseItemChoiceOff(gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm);
				bItem4ZoomFlg 	= false;
				bItem2ZoomFlg 	= false;
				gameManagerObj.bItem4ChoiceFlg 	= false;
				gameManagerObj.bItem2ChoiceFlg 	= false;
				goHookRope 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/HookRope", gameManagerObj.goPanelZoom.transform); 
				AudioManager.instance._SE_Play("ItemGet", false); 
			}
		} 		
	} 

	// gateClickリバース防止で必要	
	private void inputLockDoorPanel(string[] argumentArr){
		
	} 
	
	/// <summary>
	/// Swaps the bucket zoom between two poses by changing atlas and sprite, and flips strArgument
	/// so the next click takes the other pose; the flour overlay follows only when it was created.
	/// </summary>
	private void baketsuClick(string actType){
		if(actType == "Up"){
			newItem5Atlas	= (UIAtlas)goItem5NewAtlasPrefab.GetComponent("UIAtlas");
			gameManagerObj.uisZmItem5Img.atlas	= newItem5Atlas;
			if(bBaketsuKomugiFlg){ // 小麦ゲット済み
				uisBaketsuKomugi.spriteName		= "item_baketsu_Komugiko2";
			}
			gameManagerObj.uisZmItem5Img.spriteName	= "item_baketsu2";
			gameManagerObj.gbmZmItem5.strArgument	= "Down";
		}else{
			newItem5Atlas	= (UIAtlas)goItem5AtlasPrefab.GetComponent("UIAtlas");
			gameManagerObj.uisZmItem5Img.atlas	= newItem5Atlas;
			if(bBaketsuKomugiFlg){ // 小麦ゲット済み
				uisBaketsuKomugi.spriteName		= "item_baketsu_Komugiko";
			}
			gameManagerObj.gbmZmItem5.strArgument	= "Up";
			gameManagerObj.uisZmItem5Img.spriteName	= "item_baketsu";
		}
	}
		
	// 退避場所に移動する
	public IEnumerator exitClick() {
		// Ignored while movement is locked; the shared exit runs as a coroutine on the
		// GameManager.
		if(!gameManagerObj.bMoveOKFlg){
			yield break;
		}
		gameManagerObj.StartCoroutine("baseExitClick"); 
		gameManagerObj.bMoveOKFlg = false;
		
		// After 1.5 s the item-5 gallery picture is restored if it is missing and still
		// uncollected, broken or intact as in room 5.
		yield return new WaitForSeconds(1.5f);	
		if(PlayerPrefs.GetInt("iGalleryNo05") == 0){ // 壊れる前の絵出現
			if(!gameManagerObj.goGalleryItem){ 
				if(bGalleryDropFlg){
					gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery5_2", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(101,-250,0));
					TweenPosition tpGalleryItem = gameManagerObj.goGalleryItem.GetComponent<TweenPosition>();
					tpGalleryItem.enabled = false;
				}else{
					gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery5", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(4,0,0));
				}
			}
		}
		gameManagerObj.bMoveOKFlg = true;
	}	

	// クリック処理　_ステージ別に記述
	public void leverHoleClick(){
		
	}
	
	/// <summary>
	/// Ignored while movement is locked; otherwise the shared gate coroutine runs.
	/// </summary>
	public void gateClick(){ 
		if(!gameManagerObj.bMoveOKFlg){ 
			return; 
		}
		gameManagerObj.StartCoroutine("baseGateClick"); 
	}
	
	/// <summary>
	/// The gate lock is handled entirely by the shared method.
	/// </summary>
	public void gatePanelLockClick(string actType){
		gameManagerObj.baseGatePanelLockClick(actType);	
	}
	
	public void leverClick(){
	}
	
	/// <summary>
	/// The barrel is handled entirely by the shared method.
	/// </summary>
	public void barrelClick(string actType){
		gameManagerObj.baseBarrelClick(actType);			
	}

	public void kinomiClick(){
		
	}
	// 石に斧を突き立てる
	public void stoneClick(){
		// With the roped axe selected, the axe is driven into the stone: the stone and rope
		// overlays are drawn, the axe icon is spent and the selection cleared.
		if(bHookRopeFlg && gameManagerObj.bItem2ChoiceFlg && !bStoneAxSetFlg){
			bStoneAxSetFlg = true;
			goZmStoneAx 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmStoneAx", gameManagerObj.goPanelZoom.transform);
			goAxRope 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/AxRope", gameManagerObj.goPanelZoom.transform);
			AudioManager.instance._SE_Play("ItemGet", false); 	
			gameManagerObj.costItemIcon(gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm); 
			gameManagerObj.bItem2ChoiceFlg = false;
			Destroy(gameManagerObj.item2IconObj);
			gameManagerObj.item2IconObj	 = null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(21, "Common");
		}else if(bStoneAxSetFlg){ // すでに斧を立て掛けていた場合
			zoomArr = new string[]{"1","Item2"};
			zoomStartClick(zoomArr);
		}else{
			AudioManager.instance._SE_Play("Button", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(20, "Common");
		}
	}	
	
	// 井戸底描画
	private void goForWellBottom(){
		// Builds the same well bottom as the "WellBottom" zoom case, without the gallery picture
		// or zoom background.
		goWellBottom 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/WellBottom", gameManagerObj.goPanelZoom.transform);
		if(!gameManagerObj.item5GetFlg){
			goBaketsu 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Baketsu", gameManagerObj.goPanelZoom.transform);
		}
	}
		
	public void kirikabuClick(){
		
	}
	
	// 井戸クリック
	public void wellClick(){
		// The well can only be looked into once the axe and rope hold it; otherwise talk 13.
		if(bStoneAxSetFlg){ // 斧を石に立てかけていれば井戸の中を見ることができる
			zoomArr = new string[]{"1","WellBottom"};
			zoomStartClick(zoomArr);
			AudioManager.instance._SE_StopALL(false); 
			AudioManager.instance._SE_Play("bucket2", false); 
		}else{
			AudioManager.instance._SE_Play("Button", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(13, "Common"); // 底が全く見えない暗やみだ 。 
		}
	}
	
	public void wellUpperClick(){
		// The upper well only gives talk 15.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(15, "Common"); // 周りに何か目印となる物はないか探してみよう 
	}
	
	public void doorBg3Click(){ 
		// bDoorBg3Flg is set true in Start, so in this stage the room-3 door leads to room 13.
		if(gameManagerObj.bDoorBg3Flg){ // 部屋13へ
			doorMove(13); 
		}else{
			gameManagerObj.baseDoorBg3Click();	
		}
	}
	
	
	/// <summary>
	/// The arguments are {click place, "Open" or "Close"}; place 1 is the locked upper shelf.
	/// </summary>
	public IEnumerator shelfUpperClick(string[] argumentArr){
		int iClickPlace 	= int.Parse(argumentArr[0]); 
		string actType 		= argumentArr[1]; 
		
		// 本棚上
		if(iClickPlace == 1 && gameManagerObj.bItem1ChoiceFlg && !gameManagerObj.bShelfUpperFlg){ // 鍵を選んでいて、まだ開いていなければ
			gameManagerObj.bShelfUpperFlg = true; 
			AudioManager.instance._SE_Play("KeyOpen", false);			
			gameManagerObj.bMoveOKFlg 	= false;
			float fWaitTime = 0.2f;
			gameManagerObj.goWhite 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut", gameManagerObj.goUIPanel.transform);
			UISprite uisWhite			= (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			uisWhite.depth 				= 3000;
			TweenAlpha.Begin (gameManagerObj.goWhite, fWaitTime, 0.6f);
			yield return new WaitForSeconds(fWaitTime);
			TweenAlpha.Begin (gameManagerObj.goWhite, fWaitTime, 0f); 					
			yield return new WaitForSeconds(fWaitTime);	
			gameManagerObj.bMoveOKFlg 	= true;				
			Destroy(gameManagerObj.goWhite);
			gameManagerObj.goWhite 		= null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(26, "Common");  
		}else{
			// A locked shelf only gives talk 25 and the close sound, and the base handler is
			// skipped.
			if(iClickPlace == 1 && !gameManagerObj.bShelfUpperFlg){
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(25, "Common"); 
				AudioManager.instance._SE_Play("ShelfClose", false); 
				yield break;
			}			
			gameManagerObj.baseShelfUpperClick(actType,iClickPlace); 	
			// 分厚い本の表示	
			if(actType == "Open" && iClickPlace == 1 && gameManagerObj.bShelfUpperFlg){ 
				goBook 			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmBook", gameManagerObj.goPanelZoom.transform, new Vector3(1,1,1), new Vector3(-12,0,0));
			}else if(goBook && actType == "Close" && iClickPlace == 1){
				Destroy(goBook);
				goBook = null;
			} 
		} 	
	}
	
	// 分厚い本
	private void bookClick(){
		AudioManager.instance._SE_Play("book", false); 
		// Toggles the book sprite between open and closed; it needs the book zoom opened by
		// zoomStartClick.
		if(!bBookOpenFlg){
			bBookOpenFlg = true;	
			uisZmShelfBook.spriteName = "bg3_ZmBook_Open";
		}else{
			bBookOpenFlg = false;	
			uisZmShelfBook.spriteName = "bg3_ZmBook_Close";
		}
	} 
	
	/// <summary>
	/// The arguments are {click place, action}, passed on to the shared handler.
	/// </summary>
	public void shelfUnderClick(string[] argumentArr){ // 部屋1の引き出し下①
		int iClickPlace 	= int.Parse(argumentArr[0]); 
		string actType 		= argumentArr[1];
		
		gameManagerObj.baseShelfUnderClick(actType, iClickPlace); 	
	}
	
	public void lumpClick(){
		
	}
	
	public void potClick(){
		
	}
	
	/// <summary>
	/// Only a button sound and talk 33.
	/// </summary>
	public void driverHandClick(){
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(33, "Common");
	}
	
	public IEnumerator driverClick(){		
		// Ignored while movement is locked; otherwise the same talk as driverHandClick.
		if(!gameManagerObj.bMoveOKFlg){ 
			yield break;
		}
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(33, "Common"); 
	}
	
	private void shelfUnderKeyClick(){
		
	}
	
	public void risuClick(){
		// Uses the full talk rather than the solo line used by the other clicks.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalking(44); // おや？　この穴は・・・・	
	}
	
	public void doorBg5Click(){
		// The room-5 door leads to room 7.
		doorMove(7); 
	}

	// ポストクリック
	public void postClick(string actType){
		// The post is handled entirely by the shared method.
		gameManagerObj.basePostClick(actType);
	}
	
	public void boxClick(){
		// bPostOilFlg is true from Start, so this opens the Item6 zoom, which has no stage case
		// and is built only by the base zoom.
		if(!gameManagerObj.bPostOilFlg){ return; } 
		zoomArr	= new string[]{"1","Item6"}; 
		zoomStartClick(zoomArr);
	} 
	
	public void boxBg6Click(){
	}
	
	public void suisyaClick(){
		// Only a button sound and talk 47.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(47, "Common");
	} 
	
	public void panelBg6LockClick(string actType){
		// The room-6 panel lock is handled entirely by the shared method.
		gameManagerObj.basePanelBg6LockClick(actType); 
	}
	
	public void handleHoleClick(){
	}
	
	public void handleOnPanelClick(){
		// Talks only while the shared wheel-moving flag is set.
		if(gameManagerObj.bSuiyaMoveFlg){ 
			AudioManager.instance._SE_Play("Button", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(54, "Common");
		} 
	}
	
	/// <summary>
	/// The arguments are {click place, action}, passed on to the shared handler.
	/// </summary>
	public void wallShelfClick(string[] argumentArr){
		int iClickPlace 	= int.Parse(argumentArr[0]); 
		string actType 		= argumentArr[1];
		
		gameManagerObj.baseWallShelfClick(actType, iClickPlace); 
	}
	
	
	public void paperClick(){
	}
	
	private void chairClick(){
		// Only a button sound and talk 56.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(56, "Common");
	}
	
	public void shelfBg7Click(string actType){ 
		// The room-7 shelf is handled entirely by the shared method.
		gameManagerObj.baseShelfBg7Click(actType);
	} 
	
	private void oilCoverClick(){ 
		// The paint-can cover is handled entirely by the shared method.
		gameManagerObj.baseOilCoverClick();
	}
	
	private void oilCanClick(){	
	}
	
	public void pullOutUpperClick(string actType){ 
		// The upper drawer is handled entirely by the shared method.
		gameManagerObj.basePullOutUpperClick(actType); 
	}
	
	public void pullOutUnderClick(string actType){ 
		// The lower drawer is handled entirely by the shared method.
		gameManagerObj.basePullOutUnderClick(actType);
	}
	
	private void scratchClick(){
		// Only a button sound and talk 70.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(70, "Common");
	}
	
	private void roomDoorBg8Click(){
		// The room-8 door leads to room 10.
		doorMove(10);
	}
	
	public void tsuboClick(){
		
	}
	
	private void doorBg9Click(){
		// The room-9 door does nothing while a zoom is open, and otherwise leads to room 12.
		if(gameManagerObj.bZoomFlg){ return; }
		doorMove(12); 
	}
	
	private void windowClick(string actType){
		// After the shared window open, a box opened on the wheel is added as a child of the wheel
		// zoom at (-104,246).
		gameManagerObj.baseWindowClick(actType); 
		if(actType == "Open" && gameManagerObj.bSuisyaStopFlg){
			gameManagerObj.goZmSuisyaBox 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmSuisyaBox", gameManagerObj.goZmSuisya.transform, new Vector3(1,1,1), new Vector3(-104,246,0));
			gameManagerObj.uisZmSuisyaBox	= (UISprite)gameManagerObj.goZmSuisyaBox.GetComponent("UISprite");
			gameManagerObj.uisZmSuisyaBox.spriteName = "bg9_ZmWindow_Open";
		}		
	}
	
	private void zmSuisyaClick(){
	}
	
	private void zmSuisyaBoxClick(){

	}
	
	private void bagBg10Click(){
		// With the axe selected, the first click cuts the bag and draws it torn both in the zoom
		// and in the room.
		if(gameManagerObj.bItem2ChoiceFlg && !bBagBreakFlg){ // おのを持っていれば
			bBagBreakFlg 			= true;
			goBagBreak 				= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/BagBreak", gameManagerObj.goPanelZoom.transform);				
			goBagBreakOnView 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/BagBreakOnView", gameManagerObj.goUIPanel.transform);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(79, "Common"); 
			AudioManager.instance._SE_Play("Zasyu", false);
			
		}else if(gameManagerObj.bItem5ChoiceFlg && !bBaketsuKomugiFlg && bBagBreakFlg){ // 部屋2から取ってきたバケツを持っていて袋を破ってあるとき
			bBaketsuKomugiFlg 								= true;
			gameManagerObj.uisItem5Icon.spriteName 			= "Iconitem_baketsu_Komugiko";
			zoomArr											= new string[]{"1","Item5"};
			zoomStartClick(zoomArr);	
			AudioManager.instance._SE_Play("ItemGet", false);
		}else if(bBagBreakFlg){
			AudioManager.instance._SE_Play("Button", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(79, "Common"); 			
		}else{
			AudioManager.instance._SE_Play("Button", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(78, "Common");
		}
	}
	
	private void lampBg10Click(){				
	}
	
	public void breakerClick(string actType){
		// After the shared open, the four lever sprites are set to up, down, center, down.
		gameManagerObj.baseBreakerClick(actType);
		// 電源オン
		if(actType == "Open"){ 
			gameManagerObj.uisZmBreakerBar1.spriteName = "bg10_LeverUp"; 
			gameManagerObj.uisZmBreakerBar2.spriteName = "bg10_LeverDown"; 
			gameManagerObj.uisZmBreakerBar3.spriteName = "bg10_LeverCenter"; 
			gameManagerObj.uisZmBreakerBar4.spriteName = "bg10_LeverDown";
		} 
		
	}
	
	public void firePlaceClick(){
		// Only a button sound and talk 86.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(86, "Common");
	}
	
	
	public IEnumerator breakerBarClick(int tapNo){
		// bBreakerOkFlg is true from Start, so this returns at once in this stage.
		if(gameManagerObj.bBreakerOkFlg){ // 電源がOK状態のとき動かない
			yield break;
		} 
	}
	
	private void bedClick(){ // 部屋12のベッド
		// Only a button sound and talk 87.
		AudioManager.instance._SE_Play("Button", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(87, "Common");  
	}
	
	private void akazukinClick(){
		// Talk 26 plays on the first click only.
		if(!bBg12TalkFlg){ // 最初にクリックしたときだけしゃべる
			AudioManager.instance._SE_Play("Zoom", false); 
			bBg12TalkFlg = true; 
			gameManagerObj.GCtalkingframemanager.StartTalking(26);
		} 
	}
	
	/// <summary>
	/// Uses the cover fields cached by the "ShelfBg13" zoom, so that zoom must be open; callers
	/// such as itemGet open it just before.
	/// </summary>
	private void shelfBg13Click(string actType){
		if(!bShelfBg13LockOpenFlg){
			AudioManager.instance._SE_Play("ShelfClose", false); 
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(88, "Common");  // 錠がかかっている。
			return;
		}
		AudioManager.instance._SE_Play("ShelfOpen", false); 
		// Closing restores the closed cover, points the button at "Open" and removes whatever was
		// drawn inside.
		if(actType == "Close"){ // 部屋13の本棚を閉じる
			bShelfBg13OpenFlg = false;
			uisZmShelfBg13Cover.spriteName 	= "bg13_ZmShlefClose"; 
			gbmZmShelfBg13.strArgument 		= "Open";
			if(goAx){
				Destroy(goAx);
				goAx 			= null;
			}
			if(goBreak){
				Destroy(goBreak);
				goBreak 		= null;
			}
			if(goRifle){
				Destroy(goRifle);
				goRifle 		= null;
			}
		}else if(actType == "Open"){ // 開く
			bShelfBg13OpenFlg 				= true;
			uisZmShelfBg13Cover.spriteName 	= "bg13_ZmShlefCOpen";
			gbmZmShelfBg13.strArgument 		= "Close";
			if(!gameManagerObj.item2GetFlg){ // 斧取得前なら
				goAx 						= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Ax", gameManagerObj.goPanelZoom.transform);
				return;
			}else if(bCrackBreakOpenFlg && goBreak == null){
			// 割れ目を開けた後で、割れ目がまだ表示されていなければ
				goBreak 	 				= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Break", gameManagerObj.goPanelZoom.transform);
				if(!gameManagerObj.item3GetFlg && goRifle == null){ // ライフル取得前ならライフル表示
					goRifle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Rifle", gameManagerObj.goPanelZoom.transform);
				}
			}else{
				goCrackCollider.SetActive(true);
			}		
		}
	}
	
	private void crackClick(){	
		// The crack breaks only with the axe selected, the shelf open and the crack still whole,
		// and it reveals the break and the rifle.
		if(gameManagerObj.bItem2ChoiceFlg && !bCrackBreakOpenFlg && bShelfBg13OpenFlg){	
			AudioManager.instance._SE_Play("Break", false); 
			bCrackBreakOpenFlg = true; // Zoom13以上のクリックをできなくする
			goBreak 	 			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Break", gameManagerObj.goPanelZoom.transform);
			goRifle 				= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View13/Rifle", gameManagerObj.goPanelZoom.transform); 
		}
	}
	// 本棚の錠をクリック
	private void shelfBg13LeftClick(){
		// The shelf lock itself only gives talk 90.
		AudioManager.instance._SE_Play("ShelfClose", false); 
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(90, "Common"); 
	}
	
	private IEnumerator ropeClick(){ 
		// Only a selected rifle, and only once: a shot effect fades over 0.5 s, then the rope
		// moves linearly to local (75,-370) over 1.5 s while its TweenRotation spins it, with
		// movement locked.
		if(gameManagerObj.bItem3ChoiceFlg && !bRopeDropFlg){ // ライフルの照準あわせている時		
			AudioManager.instance._SE_Play("Rifle", false); 
			bRopeDropFlg 	= true;
			gameManagerObj.bMoveOKFlg = false; 
			goEffect 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Effect", gameManagerObj.goUIPanel.transform);				
			TweenAlpha.Begin (goEffect, 0.5f, 0f);			
			yield return new WaitForSeconds(0.5f);	
			float fWaiteTime 	= 1.5f;
			iTween.MoveTo(goRope, iTween.Hash ("y", -370, "x" ,75,"time",fWaiteTime, "isLocal", true, "easeType", "linear"));
			TweenRotation trRope 	= goRope.GetComponent<TweenRotation>();	
			trRope.enabled			= true;
			yield return new WaitForSeconds(fWaiteTime);	 
				
			// The falling rope is replaced by Rope2 at (-19,-86), the same spot room 6 uses to
			// rebuild it later.
			Destroy(goRope); 
			goRope 					= null;
			goRope 					= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Rope2", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(-19,-86,0)); 
			gameManagerObj.bMoveOKFlg 	= true; 
		}		
	}

	// 遊んでいる途中で 第１アプリ二戻るとき
	public void allObjDestroy(){
		// 開放
		if(goBlack){ 
			Destroy(goBlack); 
			goBlack		= null;
		}
		if(goKey){ 
			Destroy(goKey); 
			goKey = null;
		}
		if(goBackRed){ 
			Destroy(goBackRed); 
			goBackRed = null;
		}
		if(goWolfHandRight){ 
			Destroy(goWolfHandRight); 
			goWolfHandRight = null;
		}
		if(goWolfHandLeft){ 
			Destroy(goWolfHandLeft); 
			goWolfHandLeft = null;
		}
		if(goBook){
			Destroy(goBook);
			goBook = null;
		}
		if(goRope){
			Destroy(goRope);
			goRope 	= null;
		}
		if(goZmShelfBg13){
			Destroy(goZmShelfBg13);
			goZmShelfBg13 = null;
		}
		if(goZmShelfBg13Lock){
			Destroy(goZmShelfBg13Lock);
			goZmShelfBg13Lock = null;
		}
		if(goZmShelfBook){
			Destroy(goZmShelfBook);
			goZmShelfBook 	= null;
		}
		if(goAx){
			Destroy(goAx);
			goAx 			= null;			
		}
		if(goRifle){
			Destroy(goRifle);
			goRifle 		= null;
		}
		if(goBreak){
			Destroy(goBreak);
			goBreak 		= null;
		}
		if(goHookRope){
			Destroy(goHookRope);
			goHookRope 		= null;
		}
		if(goZmStoneAx){
			Destroy(goZmStoneAx);
			goZmStoneAx 	= null;
		}
		if(goWellBottom){
			Destroy(goWellBottom);
			goWellBottom 	= null;
		}
		if(goBaketsu){
			Destroy(goBaketsu);
			goBaketsu 		= null;
		}
		if(goBagBreak){
			Destroy(goBagBreak);
			goBagBreak 		= null;
		}
		if(goBaketsuKomugi){
			Destroy(goBaketsuKomugi);
			goBaketsuKomugi = null;
		}
		// ギャラリー
		if(gameManagerObj.goGalleryItem){
			Destroy(gameManagerObj.goGalleryItem);
			gameManagerObj.goGalleryItem = null;
		}
		if(gameManagerObj.goBedCover){ // 寝室のベッドの中から移動する場合
			Destroy(gameManagerObj.goBedCover);
			gameManagerObj.goBedCover	 	= null;	
		}
	}

	// allObjDestroy()を挟むので
	// 家に帰る
	public void homeMove(){
		// Stage objects are cleared first, then the shared home transition runs as a GameManager
		// coroutine.
		allObjDestroy();
		gameManagerObj.StartCoroutine("baseHomeMove");
	}
	
	// ルームセレクト
	public void roomSelectMove(){
		// Same order as homeMove, for the room-select transition.
		allObjDestroy();
		gameManagerObj.StartCoroutine("baseRoomSelectMove");
	} 
	public void bossAtack(){
	    // Stage music is replaced by the boss track, and the wolf cries.
	    AudioManager.instance._BGM_StopALL(false);
	    AudioManager.instance._BGM_DestroyALL(false);
	    AudioManager.instance._BGM_SetData ("Game7", false, 1f, true); 
	    AudioManager.instance._BGM_Play ("Game7"); 
	    AudioManager.instance._SE_Play("wolf", false); 		
		
		// Movement locks for the fight; the wolf and its two hands spawn at (-240,-65) and
		// (240,-65).
		gameManagerObj.bMoveOKFlg 	= false;
		gameManagerObj.goFooterBtnCenter.SetActive(false); 			
		goWolf 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Wolf", gameManagerObj.goUIPanel.transform);
		goWolfHandLeft 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/WolfHandLeft", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(-240,-65,0));
		goWolfHandRight	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/WolfHandRight", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1), new Vector3(240,-65,0));
		
		bBossAttackFlg = true;
		// The wolf grows to 1.3 and the hands to 1.5 by 1.4, linearly over fMaxSizeTime; bossClick
		// stops this by disabling their iTween components.
		iTween.ScaleTo(goWolf, iTween.Hash ("x", 1.3, "y", 1.3,"time",fMaxSizeTime, "easeType", "linear"));
		iTween.ScaleTo(goWolfHandRight, iTween.Hash ("x", 1.5, "y", 1.4,"time",fMaxSizeTime, "easeType", "linear"));
		iTween.ScaleTo(goWolfHandLeft, iTween.Hash ("x", 1.5, "y", 1.4,"time",fMaxSizeTime, "easeType", "linear"));				
		// Two alternating flash layers, a half-transparent white overlay at depth 6000, and a
		// hidden white layer at depth 5000 that bossClick flashes on each click.
		goFlashObj  	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Flash", gameManagerObj.goUIPanel.transform); 
		goFlashObj2 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Flash2", gameManagerObj.goUIPanel.transform);		
		goWhiteObj 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteForOpEd", gameManagerObj.goUIPanel.transform); 
		uisWhiteObj		= goWhiteObj.GetComponent<UISprite>(); 
		uisWhiteObj.depth = 6000;
		uisWhiteObj.alpha = 0.5f;
		
		goWhiteIn		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteForOpEd", gameManagerObj.goUIPanel.transform); 
		UISprite uisWhiteIn	= goWhiteIn.GetComponent<UISprite>(); 
		uisWhiteIn.alpha = 0.5f;
		goWhiteIn.SetActive(false);
		uisWhiteIn.depth = 5000;
		
		// Started by name so they can later be stopped by name, as countAttackTime does with
		// playFlashBg.
		StartCoroutine("playFlashBg");		
		StartCoroutine("playWhiteBg");					
		StartCoroutine("countAttackTime");
	}
	private IEnumerator bossClick(){
		// Clicks after an ending has been chosen do nothing.
		if(GameinfoScript.bTrueEndFlg || GameinfoScript.bNomalEnd1Flg || GameinfoScript.bBadEndFlg){ // すでにエンディングが決まっている時 
			yield break;
		}
	
		// レイトン風にするための工夫
		if(goWhiteIn){
			goWhiteIn.SetActive(true);
			yield return new WaitForSeconds(0.15f);
			if(goWhiteIn){
				goWhiteIn.SetActive(false);
			}
		}
		
		// An axe or rifle selection wins the normal ending; the rifle also shows a shot effect at
		// (230,-233), depth 1600, and waits 0.6 s before the wolf stops.
		if(gameManagerObj.bItem2ChoiceFlg || gameManagerObj.bItem3ChoiceFlg){ 
			fAttackTime = 0f;
			if(gameManagerObj.bItem2ChoiceFlg){ 
				AudioManager.instance._SE_Play("Zasyu", false);
			}else{
				AudioManager.instance._SE_Play("Rifle", false);
				goEffect 		= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Effect", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(230,-233,0) );
				UISprite uisEffect	= goEffect.GetComponent<UISprite>();
				uisEffect.depth	= 1600;
				TweenAlpha.Begin (goEffect, 0.5f, 0f);					
				yield return new WaitForSeconds(0.6f);	
				Destroy(goEffect);
				goEffect = null;
			}
			
			goWolf.GetComponent<iTween>().enabled = false; // 停止iTween		
			goWolfHandRight.GetComponent<iTween>().enabled = false; // 停止iTween		
			goWolfHandLeft.GetComponent<iTween>().enabled = false; // 停止iTween								
			fAttackTime 		= 0f;
			GameinfoScript.bNomalEnd1Flg 	= true; 	
			StartCoroutine("goEnding");
			Destroy(goWhiteIn);
			goWhiteIn = null;
		}else if(bBaketsuKomugiFlg && gameManagerObj.bItem5ChoiceFlg){ 
			gameManagerObj.bItem5ChoiceFlg 	= false;
			goWolf.GetComponent<iTween>().enabled = false; // 停止iTween		
			goWolfHandRight.GetComponent<iTween>().enabled = false; // 停止iTween		
			goWolfHandLeft.GetComponent<iTween>().enabled = false; // 停止iTween			
			fAttackTime 		= 0f;
			GameinfoScript.bTrueEndFlg = true; 	// TrueEnd
			AudioManager.instance._SE_Play("Zasyu", false);
			goKomugikoAttack 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/KomugikoAttack", gameManagerObj.goUIPanel.transform); 
			TweenAlpha.Begin (goKomugikoAttack, 0.3f, 1f);
			yield return new WaitForSeconds(0.3f);
			TweenAlpha.Begin (goKomugikoAttack, 0.3f, 0f);
			yield return new WaitForSeconds(0.3f);	
			StartCoroutine("goEnding");	
			yield return new WaitForSeconds(0.5f);					
			Destroy(goWhiteIn);
			goWhiteIn = null;
			Resources.UnloadUnusedAssets(); 
		}else{
			// Any other selection only plays a hit sound, and the timer keeps running.
			AudioManager.instance._SE_Play("Hit", false);
		}	
		yield return new WaitForSeconds(0.5f);
	}
	
	private IEnumerator countAttackTime(){
		// Adds each frame's deltaTime until the total passes fAttackLimit, so with a limit of 5
		// the loop ends just after five seconds.
		while(fAttackTime <= fAttackLimit){ // 最大時間まで繰り返す
			fAttackTime += Time.deltaTime;
			yield return 0;
		}
		// ボスを倒していなければバッドエンド
		if(!bDefaetBossFlg){ 
			StopCoroutine("playFlashBg");
			GameinfoScript.bBadEndFlg 	= true; 
			StartCoroutine("goEnding");
		}
		bBossAttackFlg = false;
	}
	
	//　エンディング
	private IEnumerator goEnding(){ 
		// Clearing the flag makes both flash loops stop at their next check.
		bBossAttackFlg = false; 
		
		Destroy(goFlashObj);
		goFlashObj = null;
		Destroy(goFlashObj2);
		goFlashObj2 = null;
		// Without the true ending a red layer at depth 5001 fades in over 1.5 s; the bad ending
		// waits 1.7 s, dims the red to 0.3 and fades a black layer at depth 5101 in over 0.5 s.
		if(!GameinfoScript.bTrueEndFlg){
			goBackRed 	= MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Red", gameManagerObj.goUIPanel.transform); 
			UISprite uisBackRed	= goBackRed.GetComponent<UISprite>();
			uisBackRed.depth = 5001;
			TweenAlpha.Begin (goBackRed, redTime*1.5f, 1f);
			if(GameinfoScript.bBadEndFlg){
				yield return new WaitForSeconds(redTime*1.7f);
				TweenAlpha.Begin (goBackRed, redTime, 0.3f);			
				goBlackIn	 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", gameManagerObj.goUIPanel.transform); 
				UISprite uisBlackIn	= goBlackIn.GetComponent<UISprite>();
				uisBlackIn.depth 	= 5101;				
				TweenAlpha.Begin (goBlackIn, 0.5f, 1f);
			}
		}else{
			// The true ending waits 0.5 s and fades to black over redTime.
			yield return new WaitForSeconds(0.5f);
			goBlackIn	 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", gameManagerObj.goUIPanel.transform); 
			TweenAlpha.Begin (goBlackIn, redTime, 1f);
		}
		// Waits 1.5 s, then destroys the fight and room objects; overlays still showing go after a
		// further 1.5 s.
		yield return new WaitForSeconds(redTime*1.5f);
		
		if(gameManagerObj.goBedCover){ // 生成してある場合はDestroyする
			Destroy(gameManagerObj.goBedCover);
			gameManagerObj.goBedCover = null;	
		}
		
		if(gameManagerObj.goFrame){ // 生成してある場合はDestroyする
			Destroy(gameManagerObj.goFrame);
			gameManagerObj.goFrame = null;	
		}
		if(gameManagerObj.goBg){ // 生成してある場合はDestroyする
			Destroy(gameManagerObj.goBg);
			gameManagerObj.goBg = null;	
		}
		if(goBlackIn){
			Destroy(goBlackIn,1.5f);
			goBlackIn = null;
		}
		if(goKomugikoAttack){
			Destroy(goKomugikoAttack);
			goKomugikoAttack = null;
		}
		if(goBackRed){
			Destroy(goBackRed,1.5f);
			goBackRed = null;
		}
		if(goWolfHandRight){
			Destroy(goWolfHandRight); 
			goWolfHandRight = null;
		}
		if(goWolfHandLeft){
			Destroy(goWolfHandLeft); 
			goWolfHandLeft = null;
		}
		if(goWolfHandLeft){
			Destroy(goWolfHandLeft); 
			goWolfHandLeft = null;
		}
		if(goWhiteObj){
			Destroy(goWhiteObj); 
			goWhiteObj = null;
		}
		if(goWhiteIn){
			Destroy(goWhiteIn,1.5f);
			goWhiteIn = null;
		}
		if(goBlack){ 
			Destroy(goBlack,1.5f); 
			goBlack		= null;
		}		
		// Icons and the room panel go last, along with the wolf, before assets are freed.
		gameManagerObj.delIcon();
		Destroy(gameManagerObj.goPanelView1);
		gameManagerObj.goPanelView1 = null;
		Destroy(goWolf); 
		goWolf = null;
		Resources.UnloadUnusedAssets(); 		
		yield return new WaitForSeconds(0.5f);
		// The bad ending loads AllClearScene; the normal and true endings load OpenningScene.
		if(GameinfoScript.bBadEndFlg){
			Application.LoadLevel("AllClearScene");  
		}else{		
			Application.LoadLevel("OpenningScene");  
		}
		// These run in the same step, right after the load request.
		AudioManager.instance._SE_DestroyALL(false);
	    AudioManager.instance._BGM_DestroyALL(false);		
	}
	
	// ボス戦のフラッシュ
	private IEnumerator playFlashBg(){
		// Every 0.2 s it swaps which of the two flash layers is visible, ending as soon as the
		// fight flag clears or the timer passes its limit.
		for(int i = 0; i <= 600; i++){
			if(!bBossAttackFlg || fAttackTime > fAttackLimit){ 
				yield break;
			}
			bFlashFlg = true; 
			if(goFlashObj && goFlashObj2){
				goFlashObj.SetActive(true); 
				goFlashObj2.SetActive(false);
			}
			yield return new WaitForSeconds(flashInterval);	 
			if(goFlashObj && goFlashObj2){
				goFlashObj.SetActive(false); 
			 	goFlashObj2.SetActive(true);
			}
			yield return new WaitForSeconds(flashInterval);	
			bFlashFlg = false; 			
		}
	}
	
	/// <summary>
	/// Blinks the white overlay on and off every 0.2 s under the same stop rule as playFlashBg.
	/// </summary>
	private IEnumerator playWhiteBg(){
		for(int i = 0; i <= 600; i++){
			if(!bBossAttackFlg || fAttackTime > fAttackLimit){ 
				yield break;
			}
			bFlashFlg = true; 
			if(goWhiteObj){
				goWhiteObj.SetActive(true);
			}
			yield return new WaitForSeconds(flashInterval);	 
			if(goWhiteObj){
				goWhiteObj.SetActive(false);
			} 
			yield return new WaitForSeconds(flashInterval);	
			bFlashFlg = false;			
		}
	}
   
	
}
