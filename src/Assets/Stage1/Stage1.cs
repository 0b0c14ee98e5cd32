/*
 * Runs the puzzles of one stage on top of a GameManager component on the same GameObject. Most
 * clicks go to GameManager's base* methods, and this class adds its own objects, flags and talk
 * events around those calls. Awake and Start set the stage numbers, starting view, hint range and
 * footer targets, then spawn the first panel; footerViewChangeClick then spawns or destroys
 * per-view objects as the player moves between views 1, 2 and 3. Every zoom opens through
 * zoomStartClick, which first clears all stage overlays via zmObjAllNoneActive, and closes through
 * zoomEndClick, whose name and arguments each item branch writes into gbmSerifFotter. Progress
 * lives in private flags such as bBaketsuRopeFlg, iBaketsuRopeStep, bBoxOpenFlg and bIbaraCutFlg,
 * together with GameManager's item get and choice flags. Objects are destroyed and their fields
 * nulled together, so later "if(go)" checks see them as absent.
 */
using UnityEngine;
using System.Collections;

public class Stage1 : MonoBehaviour 
{
	//ステージ毎に代わる変数
		private string strLockWord = "999999999";
		private string secretWordShelf = "6425";
		
		//いばらオブジェクト
		private GameObject goIbara;
		
		//アイテムオブジェクト
		private GameObject goPlusDriver;
		private GameObject goBaketsu;
		private GameObject goRope;
		private GameObject goRabbit;
		/// <summary>
		/// Zoom overlay shown with the Baketsu item. It is rebuilt from either ZmBaketsuRope or
		/// ZmBaketsuRope2 depending on bBaketsuOverViewFlg, and each rebuild destroys the old
		/// instance first, so at most one exists.
		/// </summary>
		private GameObject goZmBaketsuRope;
		/// <summary>
		/// Rope object that wellClick places in view 2. footerViewChangeClick destroys it on every
		/// move and rebuilds it on entering view 2 while bBaketsuRopeSetFlg is set and Item4 is not
		/// owned.
		/// </summary>
		private GameObject goBaketsuRopeOnView;
		/// <summary>
		/// UISprite of goBaketsuRopeOnView. wellClick and the view 2 branch change its spriteName
		/// for steps 2 and 3, and it is fetched again each time that object is rebuilt.
		/// </summary>
		private UISprite uisBaketsuRopeOnView;
		private GameObject goZmBaketsuWater;
		private GameObject goBoxWell;
		private GameObject goBox1Screw;
		private GameObject goZmBoxOpen;
		private GameObject goStage1Key;
		private GameObject goCarrot;		
		/// <summary>
		/// True while the Item8 zoom is open. itemChoiceOn ignores selections while this is set and
		/// Item8 is not owned, and zoomEndClick clears it whatever zoom is closed.
		/// </summary>
		private bool bItem8ZoomFlg;
		/// <summary>
		/// This flag and bItem2ZoomFlg record which of the Item1 and Item2 zooms is open.
		/// createBaketsuRope checks them against GameManager's choice flags, and zmObjAllNoneActive
		/// clears both.
		/// </summary>
		private bool bItem1ZoomFlg;
		private bool bItem2ZoomFlg;
		/// <summary>
		/// Set once, by createBaketsuRope, when the two items are combined; nothing in this class
		/// clears it. It gates wellClick's first step and decides whether rope overlays are drawn.
		/// </summary>
		private bool bBaketsuRopeFlg;
		/// <summary>
		/// Toggles the Item1 and Item4 zooms between their normal picture and item_baketsu2.
		/// createBaketsuRope and baketsuViewChange flip it; zoomEndClick for Item1 and
		/// zmObjAllNoneActive reset it.
		/// </summary>
		private bool bBaketsuOverViewFlg;
		/// <summary>
		/// Set when wellClick moves from step 0 to 1, so view 2 can rebuild goBaketsuRopeOnView
		/// after the player leaves and returns.
		/// </summary>
		private bool bBaketsuRopeSetFlg;
		/// <summary>
		/// Set when iBaketsuRopeStep reaches 3. The Item4 zoom adds the ZmBaketsuWater overlay only
		/// while this is true.
		/// </summary>
		private bool bBaketsuWaterFlg;
		/// <summary>
		/// Set by driverClick after the screw fade. From then on the Item5 zoom uses talk 7 without
		/// the screw, and boxClick opens the lid instead of playing the closed sound.
		/// </summary>
		private bool bBoxOpenFlg;
		/// <summary>
		/// Set by the first rabbit talk; rabbitClick accepts the Item7 selection only after this.
		/// </summary>
		private bool bRabbitTalkFlg;
		/// <summary>
		/// Set when ibaraClick finishes the cut. Once it is true, view 1 stops respawning goIbara.
		/// </summary>
		private bool bIbaraCutFlg;
		/// <summary>
		/// wellClick progress from 0 to 3: 0 before the rope is placed, 1 once it is placed, then 2
		/// and 3 after further clicks, each step with its own sprite.
		/// </summary>
		private int iBaketsuRopeStep;	

	/// <summary>
	/// Prefab whose UIAtlas component is swapped into the Item1 or Item4 zoom sprite when
	/// item_baketsu2 is shown, so it must be assigned for those paths.
	/// </summary>
	public GameObject goItem1NewAtlasPrefab;	
		private UIAtlas newItem1Atlas;

		/// <summary>
		/// Scratch array reused for internal calls to the zoom and shelf methods. Element 0 is a
		/// view or door number as text, and element 1 is a name.
		/// </summary>
		private string[] zoomArr;

//共通オブジェクト用
	GameObject masterObj;
	
	//メインコードスクリプト
	GameManager gameManagerObj;
	
	
	// Use this for initialination
	void Awake () {
        masterObj = gameObject.transform.root.gameObject;
		// GameManager must be on this same GameObject. baseAwake runs before the stage values
		// below, so those assignments are the ones left in place after Awake.
		gameManagerObj 					= gameObject.GetComponent<GameManager>();
		gameManagerObj.baseAwake();
	

		
		//現在進行ステージ番号
		GameinfoScript.challengeStageNum = 1;
		gameManagerObj.iChalengeStage = 1;	
		//最初のViewナンバーを記入
		gameManagerObj.iViewNum = 3;	
		gameManagerObj.panelViewNumber = 1;				
	}
	
	// Use this for initialization
	void Start () {
		// baseStart runs first, so the hint range, keyFlg and ending flags set next override
		// anything it wrote to the same fields.
		gameManagerObj.baseStart();
		gameManagerObj.iHintMaxPage = 4;	
		gameManagerObj.iHintStartIndex = 0;	
		gameManagerObj.keyFlg = true;	
		// These GameinfoScript ending flags are static and keep their values from an earlier play
		// until this reset at stage start.
		GameinfoScript.bBadEndFlg = false;	
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;	
		
		//初回起動否かの場合のみ
		if(!gameManagerObj.bFirstHelpFlg){
			//次回起動/true
			gameManagerObj.bFirstHelpFlg = true;
			//ヘルプ画像オープン
			gameManagerObj.showHelp(1);
		}		
		
		//サウンドデータ読み込み
		AudioManager.instance._BGM_SetData("Game1",false,1.0f,true);
		//ゲーム中のBGM
		AudioManager.instance._BGM_Play("Game1");
	
		
		//いばらオブジェクト
		goIbara = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Ibara",gameManagerObj.goUIPanel.transform);
		
		//Panel1用　初期読み込み
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1",gameManagerObj.goUIPanel.transform);
		//左クリック移動先設定
		gameManagerObj.gbmFooterBtnLeft.intArgument = 3;	
		//右クリック移動先設定
		gameManagerObj.gbmFooterBtnRight.intArgument = 2;	
	}

	// Update is called once per frame
	void Update () {
		
	}	
	
	//フッター　Panel移動
	private void footerViewChangeClick(int paramViewNumber)
	{		
		// Returns at once while bMoveOKFlg is false, as during driverClick's animation, so no view
		// change happens then.
		if(!gameManagerObj.bMoveOKFlg) {
			return;
		}
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		//baseFooterViewChangeClickの後に書いて下さい
		
		//ばけつロープ視点（別視点）が開いていたら閉じる
		if(goBaketsuRopeOnView){
			// Destroyed on every move, including moves into view 2, where the branch below
			// rebuilds it from bBaketsuRopeSetFlg and iBaketsuRopeStep. This way the rope stage
			// shown survives leaving and coming back.
			Destroy(goBaketsuRopeOnView);	
			goBaketsuRopeOnView = null;		
		}		
		
		
		
		
		
		//いばらオブジェクト処理
		if(paramViewNumber == 1)
		{
			//パネル2の共通オブジェクト破棄
			gameManagerObj.view2CommonObjDestroy();
			//パネル7の共通オブジェクト破棄
			gameManagerObj.view7CommonObjDestroy();
			//ばけつ存在する場合
			if(goBaketsu){
				// Each branch removes this class's objects that belong to other views and asks
				// GameManager to clear the common objects of neighbouring views. View 1 clears
				// views 2 and 7, view 2 clears views 1 and 3, and view 3 clears views 2 and 4.
				Destroy(goBaketsu);	
				goBaketsu = null;		
			}						
			//ロープ存在する場合
			if(goRope){
				Destroy(goRope);	
				goRope = null;		
			}				
			//ウサギ存在する場合
			if(goRabbit){
				Destroy(goRabbit);	
				goRabbit = null;		
			}				
			//いばらオブジェクト
			if(!bIbaraCutFlg){
				// Respawned on each visit to view 1 until bIbaraCutFlg is set; the new instance
				// replaces whatever goIbara referred to.
				goIbara = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Ibara",gameManagerObj.goUIPanel.transform);
			}
		}
		//ウエルオブジェクト処理
		else if(paramViewNumber == 2)
		{
			//ロープ所持していない場合
			if(!gameManagerObj.item2GetFlg){
				//ロープ
				goRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Rope",gameManagerObj.goUIPanel.transform);	
			}
			//ウサギ
			goRabbit = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Rabbit",gameManagerObj.goUIPanel.transform);			
			//ばけつとロープのくくりつけ完了済みの場合
			if(bBaketsuRopeSetFlg && !gameManagerObj.item4GetFlg){
				//ロープ
				goBaketsuRopeOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/BaketsuRope",gameManagerObj.goUIPanel.transform);	
				//スプライト取得
				uisBaketsuRopeOnView = (UISprite)goBaketsuRopeOnView.GetComponent("UISprite");	
				//画像別
				if(iBaketsuRopeStep == 2){
					//パクれ２に
					uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope2";				
				}		
				else if(iBaketsuRopeStep == 3){
					//パクれ３に
					uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope3";		
					// At step 3 the view shows the third rope picture and bBaketsuWaterFlg stays
					// true; at step 1 the prefab's own sprite is left unchanged.
					bBaketsuWaterFlg = true;				
				}					
			}
			//パネル１の共通オブジェクト破棄
			gameManagerObj.view1CommonObjDestroy();
			//パネル3の共通オブジェクト破棄
			gameManagerObj.view3CommonObjDestroy();
			//ばけつ存在する場合
			if(goBaketsu){
				Destroy(goBaketsu);	
				goBaketsu = null;		
			}	
			//いばらオブジェクト
			if(goIbara){
				Destroy(goIbara);	
				goIbara= null;		
			}				
		}		
		//タンスオブジェクト処理
		else if(paramViewNumber == 3)
		{
			//ばけつ所持していない場合
			if(!gameManagerObj.item1GetFlg){
				// Spawned only until Item1 is owned; itemGet destroys this instance when the item
				// is taken.
				goBaketsu = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/Baketsu",gameManagerObj.goUIPanel.transform);				
			}
			//パネル2の共通オブジェクト破棄
			gameManagerObj.view2CommonObjDestroy();
			//パネル4の共通オブジェクト破棄
			gameManagerObj.view4CommonObjDestroy();
			//ロープ存在する場合
			if(goRope){
				Destroy(goRope);	
				goRope = null;		
			}			
			//ウサギ存在する場合
			if(goRabbit){
				Destroy(goRabbit);	
				goRabbit = null;		
			}						
			//いばらオブジェクト
			if(goIbara){
				Destroy(goIbara);	
				goIbara= null;		
			}				
		}

		
		// Runs after every view change so assets used only by the instances destroyed above can be
		// released.
		Resources.UnloadUnusedAssets();
	}
	/// <summary>
	/// Public entry point that goes through footerViewChangeClick, so door moves also respect the
	/// bMoveOKFlg check.
	/// </summary>
	public void doorMove(int moveNo){
		footerViewChangeClick(moveNo);
	}
	
	//扉移動
	private void doorClick(){		
		gameManagerObj.baseDoorClick();	
	}
	
	//アイテムゲット
	public void itemGet(string itemType){
		//取得済みなら無効
		if(itemType == "Item1" && gameManagerObj.item1GetFlg){
			// An item already owned returns here before any icon, sound or talk is produced. An
			// itemType outside Item1 to Item8 passes these checks and matches no branch below, so
			// baseItemGet receives whatever iconSpriteName already held.
			return;			
		}
		else if(itemType == "Item2" && gameManagerObj.item2GetFlg){
			return;			
		}
		else if(itemType == "Item3" && gameManagerObj.item3GetFlg){
			return;			
		}
		else if(itemType == "Item4" && gameManagerObj.item4GetFlg){
			return;			
		}
		else if(itemType == "Item5" && gameManagerObj.item5GetFlg){
			return;			
		}
		else if(itemType == "Item6" && gameManagerObj.item6GetFlg){
			return;			
		}
		else if(itemType == "Item7" && gameManagerObj.item7GetFlg){
			return;			
		}	
		else if(itemType == "Item8" && gameManagerObj.item8GetFlg){
			return;			
		}			
		//Item1の場合
		if(itemType == "Item1")
		{
			gameManagerObj.iconSpriteName = "Iconitem_baketsu";
			//ばけつを破棄
			Destroy(goBaketsu);
			// The world object is destroyed and its field nulled, so footerViewChangeClick and
			// zmObjAllNoneActive treat it as gone.
			goBaketsu = null;	
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();					
		}
		//Item2の場合
		else if(itemType == "Item2")
		{
			gameManagerObj.iconSpriteName = "Iconitem_rope";
			//ロープを破棄
			Destroy(goRope);
			goRope = null;	
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();				
		}
		//Item3の場合
		else if(itemType == "Item3")
		{
			gameManagerObj.iconSpriteName = "Iconitem_PlusDriver";
			//ドライバー破棄
			Destroy(goPlusDriver);
			goPlusDriver = null;			
		}		
		//Item4の場合
		else if(itemType == "Item4")
		{
			// Taking Item4 removes the rope shown in view 2 together with both zoom overlays.
			gameManagerObj.iconSpriteName = "Iconitem_baketsuWater";
			//ばけつロープ（別視点）を破棄
			Destroy(goBaketsuRopeOnView);
			goBaketsuRopeOnView = null;		
			//水を破棄
			Destroy(goZmBaketsuWater);
			goZmBaketsuWater = null;	
			//ばけつを破棄
			Destroy(goZmBaketsuRope);
			goZmBaketsuRope = null;						
		}	
		//Item5の場合
		else if(itemType == "Item5")
		{
			gameManagerObj.iconSpriteName = "Iconitem_Box1";
			//ネジを破棄
			if(goBox1Screw){
			Destroy(goBox1Screw);	
			goBox1Screw = null;		
			}			
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();					
		}		
		//Item6の場合
		else if(itemType == "Item6")
		{
			gameManagerObj.iconSpriteName = "Iconitem_Key1";	
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();					
		}	
		//Item7の場合
		else if(itemType == "Item7")
		{
			gameManagerObj.iconSpriteName = "Iconitem_Carrot";
			//破棄
			Destroy(goCarrot);
			goCarrot = null;	
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();					
		}			
		//Item8の場合
		else if(itemType == "Item8")
		{
			gameManagerObj.iconSpriteName = "Iconitem_-Hasami";	
			//使われなくなったリソースを破棄
			Resources.UnloadUnusedAssets();					
		}			
		
		
		//ベースコード呼出し
		gameManagerObj.baseItemGet(itemType,gameManagerObj.iconSpriteName);
		

		
		//トークイベント仕込み
		//Item3の場合
		if(itemType == "Item3")
		{
			//ズームイベント呼出（"サイン"
			zoomArr = new string[] {"1","Signboard"};
			// After baseItemGet, three items chain into further events. Item3 reopens the
			// Signboard zoom in view 1, and that branch spawns the driver only while item3GetFlg
			// is false.
			zoomStartClick(zoomArr);						
		}
		//Item6の場合
		else if(itemType == "Item6")
		{
			//ズームイベント追加（"ボックス"）
			zoomArr = new string[] {"1","Item5"};
			// zoomStartClick has just destroyed goZmBoxOpen. So if bBoxOpenFlg is set, boxClick
			// rebuilds the open lid, and it adds the key only while Item6 is not owned and no key
			// exists.
			zoomStartClick(zoomArr);						
			//ボックスクリック呼出
			boxClick();
		}		
		//Item7の場合
		else if(itemType == "Item7")
		{
			//ズームイベント追加（"ボックス２"）
			zoomArr = new string[] {"1","ShelfUnder"};
			// Replays a door 2 "Open" through shelfUnderClick after reopening the ShelfUnder zoom.
			// The carrot branch there also needs item7GetFlg to be false.
			zoomStartClick(zoomArr);						
			
			//扉開く
			zoomArr = new string[] {"2","Open"};
			shelfUnderClick(zoomArr);
		}			
		
		//サウンド
		AudioManager.instance._SE_StopALL(false);
		AudioManager.instance._SE_Play("ItemGet",false);		
	}

	//ハサミが選択選択しているかどうか
	private void itemChoiceOn(string[] argumentArr)
	{//----ローカル変数宣言
		// Blocks item selection while the Item8 zoom is open and Item8 is still not owned; every
		// other case goes straight to baseItemChoiceOn.
		if(bItem8ZoomFlg && !gameManagerObj.item8GetFlg)
		{
			return;
		}		
		
		gameManagerObj.baseItemChoiceOn(argumentArr);		
	}		
	
	
	//ズームイベント開始
	public void zoomStartClick(string[] argumentArr)
	{//----ローカル変数宣言
		
		// Returns while moves are locked. After the cleanup and base call, every Item branch
		// points gbmSerifFotter at zoomEndClick with the same name and view number, so closing
		// mirrors opening. The zoom buttons get createBaketsuRope for owned Item1 or Item2,
		// baketsuViewChange for owned Item4 and boxClick for owned Item5. The Signboard branch
		// only adds the driver.
		if(!gameManagerObj.bMoveOKFlg) {
			return;
		}		
		
		// Element 0 must parse as an int or int.Parse throws, and the array needs at least two
		// elements.
		int paramViewNumber = int.Parse(argumentArr[0]);
		string paramZoomName = argumentArr[1];
        // The Kirikabu zoom returns before any cleanup, so the overlays currently shown are kept.
        if (paramZoomName == "Kirikabu")
        {
            return;
        }
		
		//ゲームオブジェクトを一旦全て破棄して、その後足していく仕組み　破棄用メソッド
		zmObjAllNoneActive();
		//呼出し
		gameManagerObj.baseZoomStartClick(paramZoomName,paramViewNumber);
		

		
		//アイテム1をクリックした場合
		if(paramZoomName == "Item1"){
			//アイテム1ゲットしている場合　バクレを出す
			if(gameManagerObj.item1GetFlg){
				//ドアパネルのファンクション
				gameManagerObj.gbmZmItem1.functionName = "createBaketsuRope";	
				//ドアパネルの引数int
				gameManagerObj.gbmZmItem1.intArgument = 0;					
				//ドアパネル引数文字列
				gameManagerObj.gbmZmItem1.strArgument = string.Empty;							
				//拡大画像をだす	
				gameManagerObj.uisZmItem1Img.spriteName = "item_baketsu";								
				//テキストを出す
				if(bBaketsuRopeFlg){
				// Talk 2 is used once the items are combined and talk 0 before that. The zoom
				// button set above sends the next click to createBaketsuRope.
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(2,"Item");					
				}
				else{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(0,"Item");					
				}
				
				//ばけつロープfを出す
				if(bBaketsuRopeFlg){
					//クリティカルオブジェクト破棄
					if(goZmBaketsuRope){
						// The old overlay is removed before the new one is made, so repeated opens
						// never stack two instances.
						Destroy(goZmBaketsuRope);	
						goZmBaketsuRope = null;		
					}				
					//作成
					goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope",gameManagerObj.goUIPanel.transform);
				}
				
			}
			//通常時
			else{
				//拡大画像
				gameManagerObj.uisZmItem1Img.spriteName = "item_baketsu";
				//テキストを出す
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(0,"Item");					
			}
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;				
			
			//フラグ設定
			bItem1ZoomFlg = true;			
		}
		//アイテム2をクリックした場合
		else if(paramZoomName == "Item2"){
			//アイテムをゲットしていれば
			if(gameManagerObj.item2GetFlg){
				//ドアパネルのファンクション
				gameManagerObj.gbmZmItem2.functionName = "createBaketsuRope";	
				//ドアパネルの引数int
				gameManagerObj.gbmZmItem2.intArgument = 0;					
				//ドアパネル引数文字列
				gameManagerObj.gbmZmItem2.strArgument = string.Empty;					
			}
			//拡大画像をだす	
			gameManagerObj.uisZmItem2Img.spriteName = "item_rope";				
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(1,"Item");	
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;	
			
			//フラグ設定
			bItem2ZoomFlg = true;						
			
		}
		//アイテム3をクリックした場合
		else if(paramZoomName == "Item3"){
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(5,"Item");	
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;
			//拡大画像をだす	
			gameManagerObj.uisZmItem3Img.spriteName = "item_PlusDriver";																					
		}		
		//アイテム4をクリックした場合
		else if(paramZoomName == "Item4"){
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(3,"Item");	
			
			//アイテム4ゲットしている場合　切り替えボタンを出す
			if(gameManagerObj.item4GetFlg){
				//ドアパネルのファンクション
				gameManagerObj.gbmZmItem4.functionName = "baketsuViewChange";	
				//ドアパネルの引数int
				gameManagerObj.gbmZmItem4.intArgument = 0;					
				//ドアパネル引数文字列
				gameManagerObj.gbmZmItem4.strArgument = string.Empty;							
			}			
			//拡大画像をだす	
			gameManagerObj.uisZmItem4Img.spriteName = "item_baketsu";	
			//水を表示
			if(bBaketsuWaterFlg){
				//水を出す
				goZmBaketsuWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater",gameManagerObj.goUIPanel.transform);
			}
			//ばけつロープfを出す
			goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope",gameManagerObj.goUIPanel.transform);			
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;		
			

		}		
		//アイテム5をクリックした場合
		else if(paramZoomName == "Item5"){
			//アイテムをゲットしていれば
			if(gameManagerObj.item5GetFlg){
				//ドアパネルのファンクション
				gameManagerObj.gbmZmItem5.functionName = "boxClick";	
				//ドアパネル引数文字列
				gameManagerObj.gbmZmItem5.strArgument = string.Empty;								
				//ドアパネルの引数int
				gameManagerObj.gbmZmItem5.intArgument = 0;					
			}
			//テキストを出す
			//箱が開いていれば別テキスト
			if(bBoxOpenFlg){
				// An opened box uses talk 7. A closed box uses talk 6 and shows the screw overlay,
				// which is the object driverClick later fades and destroys.
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(7,"Item");					
			}
			else{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(6,"Item");					
				//ボックスネジを出す
				goBox1Screw = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box1Screw",gameManagerObj.goUIPanel.transform);				
			}
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;	
			//拡大画像をだす	
			gameManagerObj.uisZmItem5Img.spriteName = "item_Box1";					
		}	
		//アイテム6をクリックした場合
		else if(paramZoomName == "Item6"){
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(8,"Item");	
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;		
			//拡大画像をだす	
			gameManagerObj.uisZmItem6Img.spriteName = "item_Key1";					
		}	
		//アイテム7をクリックした場合
		else if(paramZoomName == "Item7"){
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(9,"Item");	
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;	
			//拡大画像をだす	
			gameManagerObj.uisZmItem7Img.spriteName = "item_Carrot";			
		}			
		//アイテム8をクリックした場合
		else if(paramZoomName == "Item8")
		{
			//フラグ設定
			bItem8ZoomFlg = true;			
			//テキストを出す
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(10,"Item");	
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmZmItem8.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmZmItem8.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmZmItem8.intArgument = paramViewNumber;						
			//戻るで閉じれる仕様にする
			//ドアパネルのファンクション
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";	
			//ドアパネル引数文字列
			gameManagerObj.gbmSerifFotter.strArgument = paramZoomName;
			//ドアパネルの引数int
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNumber;
			//拡大画像をだす	
			gameManagerObj.uisZmItem8Img.spriteName = "item_-Hasami";					

		}						
		//サインをクリックした場合
		else if(paramZoomName == "Signboard"){
			//ドライバーが無い場合
			if(!gameManagerObj.item3GetFlg){
				//ドライバー
				goPlusDriver = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Driver",gameManagerObj.goUIPanel.transform);
			}			
		}
		//使われなくなったリソースを破棄
		Resources.UnloadUnusedAssets();			
	}
	
	

	//ズームイベント終了
	private void zoomEndClick(string[] argumentArr)
	{
		// Same lock as zoomStartClick, so nothing closes while bMoveOKFlg is false.
		if(!gameManagerObj.bMoveOKFlg) {
			return;
		}		

		// Same argument layout as zoomStartClick: view number text first, zoom name second.
		int paramViewNumber = int.Parse(argumentArr[0]);
		string paramZoomName = argumentArr[1];
		
	
		
		// The base close runs first, then bItem8ZoomFlg is cleared for every name. For Item8, if
		// the talk manager's SetGetTalkFlg is true and Item8 is not owned, closing grants it
		// through itemGet and plays talk 16.
		gameManagerObj.baseZoomEndClick(paramZoomName,paramViewNumber);
		


		
		//アイテムの選択フラグを落としておく　
		bItem8ZoomFlg = false;		
		
		//アイテム1の場合
		if(paramZoomName == "Item1"){
			//クリティカルオブジェクト破棄
			if(goZmBaketsuRope){
				Destroy(goZmBaketsuRope);	
				goZmBaketsuRope = null;		
			}
			//フラグ破棄
			bItem1ZoomFlg = false;	
			// Dropping the overview toggle means the next createBaketsuRope call on a reopened
			// Item1 zoom starts from the normal picture.
			bBaketsuOverViewFlg = false;
		}
		//アイテム2の場合
		else if(paramZoomName == "Item2"){
			//フラグ破棄
			bItem2ZoomFlg = false;		
		}		
		//アイテム3の場合
		else if(paramZoomName == "Item3"){
			//アイテム3取得しているなら何もしない
			if(!gameManagerObj.item3GetFlg) {
				//ズームイベント呼出（"サイン"
				zoomArr = new string[] {"1","Signboard"};
				// Closing the Item3 zoom while the driver is not owned lands on the Signboard
				// zoom, whose branch respawns the driver object.
				zoomStartClick(zoomArr);					
			}			
		}		
		//アイテム4の場合
		else if(paramZoomName == "Item4"){
			
			//水破棄
			if(goZmBaketsuWater){
				// Removes the water, rope and BoxWell overlays that the Item4 zoom or
				// baketsuViewChange may have added.
				Destroy(goZmBaketsuWater);	
				goZmBaketsuWater = null;		
			}					
			//ばけつロープ破棄
			if(goZmBaketsuRope){
				Destroy(goZmBaketsuRope);	
				goZmBaketsuRope = null;		
			}		
			//井戸破棄
			if(goBoxWell){
				Destroy(goBoxWell);	
				goBoxWell = null;		
			}				
			

		
		
		}		
		//アイテム5の場合
		else if(paramZoomName == "Item5"){
			
			
			//ボックスネジ破棄
			if(goBox1Screw){
				// Removes the screw, key and open-lid overlays; reopening Item5, or calling
				// boxClick, rebuilds what the current flags call for.
				Destroy(goBox1Screw);	
				goBox1Screw = null;		
			}			
			//カギ破棄
			if(goStage1Key){
				Destroy(goStage1Key);	
				goStage1Key = null;		
			}			
			//箱フタ開閉破棄
			if(goZmBoxOpen){
				Destroy(goZmBoxOpen);	
				goZmBoxOpen = null;		
			}						

		
		
		}		
		//アイテム8の場合
		else if(paramZoomName == "Item8")
		{
			//ズームイベント開始
			if(gameManagerObj.GCtalkingframemanager.SetGetTalkFlg && !gameManagerObj.item8GetFlg){
				//アイテムゲット処理
				itemGet("Item8");		
				//テキスト再生
				gameManagerObj.GCtalkingframemanager.StartTalking(16);			
			}	
		}				
		//サインをクリックした場合
		else if(paramZoomName == "Signboard"){
			//ドライバーが存在する場合
			if(goPlusDriver){
				//ドライバー
				Destroy(goPlusDriver);	
				// The driver object belongs to the Signboard zoom only, so closing that zoom
				// removes it.
				goPlusDriver = null;	
			}			
		}				
		//ShelfUnderをクリックした場合
		else if(paramZoomName == "ShelfUnder"){
			//ニンジンがある場合は破棄
			if(goCarrot){
				//ニンジン
				Destroy(goCarrot);	
				// The carrot is removed when the ShelfUnder zoom closes; shelfUnderClick places it
				// again on the next door 2 "Open".
				goCarrot = null;	
			}			
		}						
		
		//使用されなくなったリソースを破棄
		Resources.UnloadUnusedAssets();
	}

	//このオブジェクトだけ表示したい画像だけを（有効状態）に一括処理のやり方　を
	private void zmObjAllNoneActive(){
		//親スクリプト
		gameManagerObj.baseZmObjAllNoneActive();
		//クリティカルオブジェクトがあれば破棄
		//ドライバー
		if(goPlusDriver){
			// baseZmObjAllNoneActive runs before this. Each stage overlay is checked before it is
			// destroyed, so calling this with nothing open only resets bItem1ZoomFlg,
			// bItem2ZoomFlg and bBaketsuOverViewFlg. bItem8ZoomFlg is left for zoomEndClick to
			// clear.
			Destroy(goPlusDriver);	
			goPlusDriver = null;		
		}		
		
		//ばけつロープオブジェクトを破棄
		if(goZmBaketsuRope){
			Destroy(goZmBaketsuRope);	
			goZmBaketsuRope = null;		
		}	
		//水オブジェクトを破棄
		if(goZmBaketsuWater){
			Destroy(goZmBaketsuWater);	
			goZmBaketsuWater = null;		
		}		
		//井戸オブジェクトを破棄
		if(goBoxWell){
			Destroy(goBoxWell);	
			goBoxWell = null;		
		}		
		//ボックスネジオブジェクトを破棄
		if(goBox1Screw){
			Destroy(goBox1Screw);	
			goBox1Screw = null;		
		}		
		//ボックスのカギ
		if(goStage1Key){
			Destroy(goStage1Key);	
			goStage1Key = null;		
		}		
		//ボックスフタ開閉オブジェクトを破棄
		if(goZmBoxOpen){
			Destroy(goZmBoxOpen);	
			goZmBoxOpen = null;		
		}		
		//ニンジンのオブジェクトを破棄
		if(goCarrot){
			// Any new zoom removes the carrot too.
			Destroy(goCarrot);	
			goCarrot = null;		
		}		
		

		//アイテム1のフラグ破棄
		bItem1ZoomFlg = false;		
		//アイテム2のフラグ破棄
		bItem2ZoomFlg = false;	
		//バケツ外観のフラグ破棄
		bBaketsuOverViewFlg = false;				
	}
	
	//背景１の鍵を解除する
	private void inputLockPanel(string[] argumentArr) {	
		// After the base call, strLockText is built by concatenating iLockNumber1 to iLockNumber4
		// as text. For example 3, 0, 1 and 9 give "3019", and a number of 10 or more adds two
		// characters.
		gameManagerObj.baseInputLockPanel(argumentArr,strLockWord,"NumberBrown");
		
		//正解ワードを決定させる
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString()
		+ gameManagerObj.iLockNumber3.ToString() + gameManagerObj.iLockNumber4.ToString();
	}	

	//バケツとロープをくくりつける調整
	private void createBaketsuRope(){	
		//バケツとロープを両方クリックしていて、まだクリックしていない場合に発動
		if(((bItem1ZoomFlg && gameManagerObj.bItem2ChoiceFlg)
			|| (bItem2ZoomFlg && gameManagerObj.bItem1ChoiceFlg))
		&& !bBaketsuRopeFlg){
			//ばけつロープフラグ起動
			bBaketsuRopeFlg = true;	
			
			
			//ばけつ最上段表示中に実行された場合
			if(bItem2ZoomFlg){
				//ばけつ戻しイベントを発生
				zoomArr = new string[] {"1","Item2"};
				// The combining branch runs when one of the Item1 or Item2 zooms is open and the
				// other item is selected, and only while bBaketsuRopeFlg is false. From the Item2
				// zoom, it closes Item2 and opens Item1, which now uses talk 2 and spawns
				// ZmBaketsuRope because the flag is already set.
				zoomEndClick(zoomArr);				
				
				//バケツロープ表示
				zoomArr = new string[] {"1","Item1"};
				zoomStartClick(zoomArr);								
			}
			//バケツ外観表示中に実行された場合
			else if(bBaketsuOverViewFlg){
				//ばけつ戻しイベントを発生
				zoomArr = new string[] {"1","Item1"};
				// Closing Item1 here also clears bBaketsuOverViewFlg; all three paths end with a
				// fresh Item1 zoom.
				zoomEndClick(zoomArr);				
				//バケツロープ表示
				zoomArr = new string[] {"1","Item1"};
				zoomStartClick(zoomArr);					
				//フラグ破棄
				bBaketsuOverViewFlg = false;				
			}			
			else if(bItem1ZoomFlg){
				//ばけつ戻しイベントを発生
				zoomArr = new string[] {"1","Item1"};
				zoomEndClick(zoomArr);				
				//バケツロープ表示
				zoomArr = new string[] {"1","Item1"};
				zoomStartClick(zoomArr);				
			}
					
			//アイコンのスプライト変更
			gameManagerObj.uisItem1Icon.spriteName = "Iconitem_baketsuRope";
			//共通メソッド使用
			gameManagerObj.costItemIcon(gameManagerObj.item2IconObj,gameManagerObj.item2IconGbm);
			//オブジェクトを破棄
			Destroy(gameManagerObj.item2IconObj);
			// Item2 is consumed, meaning its icon and zoom object are destroyed, while the Item1
			// icon switches to the combined sprite.
			gameManagerObj.item2IconObj = null;
			Destroy(gameManagerObj.goZmItem2);
			gameManagerObj.goZmItem2 = null;
			//ばけつロープオブジェクトを破棄
			Destroy(goZmBaketsuRope);
			// Replaces the overlay created by the reopen above, so exactly one ZmBaketsuRope
			// remains.
			goZmBaketsuRope = null;		
			//ばけつロープを出す
			goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope",gameManagerObj.goUIPanel.transform);
			//選択状態を解除
			gameManagerObj.goItemChoiceBg.SetActive(false);
			// Clears the selection display and both choice flags, so neither item stays selected
			// after the combine.
			gameManagerObj.baseItemChoiceOff(gameManagerObj.item1IconObj,gameManagerObj.item1IconGbm);
			//ズームイベント用フラグオフ
			bItem1ZoomFlg = false;
			bItem2ZoomFlg = false;
			//アイテム選択フラグ破棄
			gameManagerObj.bItem1ChoiceFlg = false;
			gameManagerObj.bItem2ChoiceFlg = false;	
			//サウンド
			AudioManager.instance._SE_Play("ItemGet",false);								
		}
		//ばけつ外観の場合　バケツロープとくくりつけている場合
		else if(!bBaketsuOverViewFlg && bItem1ZoomFlg)
		{
			//フラグ切り替え
			bBaketsuOverViewFlg = true;
				//UIAtlas新スプライト取得　ヴァケツ
				newItem1Atlas = (UIAtlas)goItem1NewAtlasPrefab.GetComponent("UIAtlas");
				//クリック拡大のスプライト変更
				gameManagerObj.uisZmItem1Img.atlas = newItem1Atlas;				
				// This branch is reached with the Item1 zoom open, outside the overview, when no
				// combine applies. It swaps in the prefab's atlas and item_baketsu2, and uses the
				// ZmBaketsuRope2 overlay when combined.
				gameManagerObj.uisZmItem1Img.spriteName = "item_baketsu2";
				//ばけつロープオブジェクトを破棄
				if(goZmBaketsuRope){
					Destroy(goZmBaketsuRope);	
					goZmBaketsuRope = null;		
				}
				//ばけつロープfを出す
				if(bBaketsuRopeFlg){
					goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope2",gameManagerObj.goUIPanel.transform);
				}				
		}
		//ばけつ外観中にバケツがクリックされた場合
		else if(bBaketsuOverViewFlg && bItem1ZoomFlg)
		{
			//バケツ戻しイベント
			zoomArr = new string[] {"1","Item1"};
			// A second click in the overview closes and reopens Item1, which sets the sprite name
			// back to item_baketsu; clicks alternate between the two pictures.
			zoomEndClick(zoomArr);			
			//バケツ叩くイベント
			zoomArr = new string[] {"1","Item1"};
			zoomStartClick(zoomArr);					
			//フラグ切り替え
			bBaketsuOverViewFlg = false;	
			//ばけつロープオブジェクトを破棄
			if(goZmBaketsuRope){
				// Replaces the overlay the reopen created with a fresh normal one when combined.
				Destroy(goZmBaketsuRope);	
				goZmBaketsuRope = null;		
			}
			//ばけつロープfを出す
			if(bBaketsuRopeFlg){
				goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope",gameManagerObj.goUIPanel.transform);
			}							
		}
	}	
	
	//バケツクリック
	public void baketsuViewChange(){
		//バケツロープイベント起動済み
		//アイテムを拡大表示しているがまだバケツ全体視点のフラグ無い場合
		//アイテムを拡大表示していて現在バケツ全体視点のフラグひらいている場合
		if(!bBaketsuOverViewFlg)
		{

			//フラグ切り替え
			bBaketsuOverViewFlg = true;
			//UIAtlas新スプライト取得　ヴァケツ
			newItem1Atlas = (UIAtlas)goItem1NewAtlasPrefab.GetComponent("UIAtlas");
			//クリック拡大のスプライト変更
			gameManagerObj.uisZmItem4Img.atlas = newItem1Atlas;
			// The Item4 counterpart of createBaketsuRope's overview step. The BoxWell overlay is
			// added only while Item5 is not owned.
			gameManagerObj.uisZmItem4Img.spriteName = "item_baketsu2";
			//ばけつロープオブジェクトを破棄
			if(goZmBaketsuRope){
				Destroy(goZmBaketsuRope);	
				goZmBaketsuRope = null;		
			}
			//ばけつロープfを出す
			if(bBaketsuRopeFlg){
				goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope2",gameManagerObj.goUIPanel.transform);
			}			
			//水オブジェクトを破棄
			if(goZmBaketsuWater){
				Destroy(goZmBaketsuWater);	
				goZmBaketsuWater = null;		
			}						
			//水全体オブジェクトを出す
			goZmBaketsuWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater2",gameManagerObj.goUIPanel.transform);
			//ボックス未ゲットの場合
			if(!gameManagerObj.item5GetFlg){
				//井戸全体オブジェクトを出す
				goBoxWell = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/BoxWell",gameManagerObj.goUIPanel.transform);	
			}							
		}
		
		//////////////ここから下は通常ver			
		//アイテムを拡大表示していて現在バケツ全体視点のフラグひらいている場合
		else if(bBaketsuOverViewFlg)
		{
			//戻すイベント
			zoomArr = new string[] {"1","Item4"};
			// Going back closes Item4, which destroys the water, rope and BoxWell overlays, then
			// reopens Item4. The code below then swaps those overlays again for fresh normal ones.
			zoomEndClick(zoomArr);			
			//叩くイベント
			zoomArr = new string[] {"1","Item4"};
			zoomStartClick(zoomArr);					
			//フラグ切り替え
			bBaketsuOverViewFlg = false;			
			//井戸オブジェクトを破棄
			if(goBoxWell){
				Destroy(goBoxWell);	
				goBoxWell = null;		
			}	
			//ばけつロープオブジェクトを破棄
			if(goZmBaketsuRope){
				Destroy(goZmBaketsuRope);	
				goZmBaketsuRope = null;		
			}
			//ばけつロープfを出す
			if(bBaketsuRopeFlg){
				goZmBaketsuRope = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope",gameManagerObj.goUIPanel.transform);
			}			
			//水オブジェクトを破棄
			if(goZmBaketsuWater){
				Destroy(goZmBaketsuWater);	
				goZmBaketsuWater = null;		
			}						
			//水オブジェクトを出す
			goZmBaketsuWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater",gameManagerObj.goUIPanel.transform);
		}		
	}	
	
	//ボックスのクリック
	public void boxClick(){
		//ボックスフタ未解錠の場合
		if(!bBoxOpenFlg){
			//サウンド
			AudioManager.instance._SE_Play("MetalClose",false);							
		}
		//既に箱を開けている場合
		else if(goZmBoxOpen){
			// There are three outcomes. A closed box only plays MetalClose. An open box whose lid
			// overlay already exists does nothing. Otherwise MetalOpen plays and the lid and key
			// are built.
			return;			
		}		
		else{
			//サウンド
			AudioManager.instance._SE_Play("MetalOpen",false);				
			//箱フタ開閉オブジェクト
			goZmBoxOpen = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box1Open",gameManagerObj.goUIPanel.transform);	
			
			//アイテムをゲットしていない　かつ　オブジェクトが見当たらない場合
			if(!gameManagerObj.item6GetFlg && !goStage1Key){
				// The key is spawned only when Item6 is not owned and no key object exists, so
				// repeated boxClick calls never add a second one.
				goStage1Key = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Stage1Key",gameManagerObj.goUIPanel.transform);
			}
		}
	}
	//いばらクリック
	public IEnumerator ibaraClick(){

		//ハサミを持って起動している場合
		if(gameManagerObj.bItem8ChoiceFlg && !bIbaraCutFlg){
		
			//サウンド
			AudioManager.instance._SE_Play("Hasami",false);							 
			
			//棘を切る演出
			MyLibrary.MyMethod._setTweenAlpha(ref goIbara,string.Empty,1f,1f,0f);
			// A coroutine, so it must run through StartCoroutine. It waits one second after
			// _setTweenAlpha before destroying goIbara, and this branch runs only with Item8
			// selected and the Ibara not yet cut.
			yield return new WaitForSeconds (1.0f);			
			//棘を切る演出
			if(goIbara){
				Destroy(goIbara);	
				goIbara= null;		
			}
			
			//フラグ処理
			bIbaraCutFlg = true;
			// Marks the stage cleared together with the cut; talk 21 follows half a second later.
			gameManagerObj.bStageClearFlg = true;		
			
			yield return new WaitForSeconds (0.5f);			
			//トークイベント
			gameManagerObj.GCtalkingframemanager.StartTalking(21);			
			
		}
		else if(bIbaraCutFlg){
		//サウンド
		AudioManager.instance._SE_Play("Button",false);							 
			//いばらは切れていますとのみ
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(1,"Common");						
		}
		else{
		//サウンド
		AudioManager.instance._SE_Play("Button",false);							 			
			//棘が邪魔で通れないと言う内容をだす
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(0,"Common");			
		}

	}	
	
	
	//ロック部分のクリック
	public void gatePanelLockClick(string actType){	
		gameManagerObj.baseGatePanelLockClick(actType);
	}
	
	//タル
	public void barrelClick(string actType){	
		gameManagerObj.baseBarrelClick(actType);
	}
	
	//うさぎクリック
	public void rabbitClick(){	
		//ニンジンを持っていない場合＆合言葉トーク未開始の場合
		if(!gameManagerObj.bItem7ChoiceFlg || !bRabbitTalkFlg){
			// The first branch runs when Item7 is not selected or the talk has not started, and
			// acts only while Item8 is not owned. For example, a first click with the carrot
			// selected still only starts talk 0 and sets bRabbitTalkFlg; a second such click takes
			// the branch below.
			if(!gameManagerObj.item8GetFlg){
				//サウンド
				AudioManager.instance._SE_Play("Zoom",false);							 
				//トークイベント開始
				gameManagerObj.GCtalkingframemanager.StartTalking(0);
				//トーク開始フラグ
				bRabbitTalkFlg = true;
			}
		}
		//トーク開始しており＆手でにんじんゲット
		else if(bRabbitTalkFlg && gameManagerObj.bItem7ChoiceFlg && !gameManagerObj.item8GetFlg){
			//サウンド
			AudioManager.instance._SE_Play("ItemGet",false);		
			//共通メソッド使用
			gameManagerObj.costItemIcon(gameManagerObj.item7IconObj,gameManagerObj.item7IconGbm);
			//オブジェクトを破棄
			Destroy(gameManagerObj.item7IconObj);
			// The carrot's icon and zoom object are consumed before talk 13 starts.
			gameManagerObj.item7IconObj = null;
			Destroy(gameManagerObj.goZmItem7);
			gameManagerObj.goZmItem7 = null;
			//トーク発動
			gameManagerObj.GCtalkingframemanager.StartTalking(13);						
		}

	}	
	
	//木の実クリック
	public void kinomiClick(){	
		gameManagerObj.baseKinomiClick();
	}	
	
	//岩クリック
	public void stoneClick(){	
		gameManagerObj.baseStoneClick();
	}	
	
	
	
	
	//井戸クリック
	public void wellClick(){	
		//ばけつをお持ちで、括りつけているやり方をしていない場合
		if(gameManagerObj.bItem1ChoiceFlg && bBaketsuRopeFlg && iBaketsuRopeStep == 0){
			
			//共通メソッド使用
			gameManagerObj.costItemIcon(gameManagerObj.item1IconObj,gameManagerObj.item1IconGbm);
			//オブジェクトを破棄
			Destroy(gameManagerObj.item1IconObj);
			// Step 0 to 1 needs Item1 selected and bBaketsuRopeFlg set. It consumes the Item1 icon
			// and zoom object, then shows the rope in view 2.
			gameManagerObj.item1IconObj = null;
			Destroy(gameManagerObj.goZmItem1);
			gameManagerObj.goZmItem1 = null;
			//ばけつロープオブジェクト
			goBaketsuRopeOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/BaketsuRope",gameManagerObj.goUIPanel.transform);			
			//スプライト取得
			uisBaketsuRopeOnView = (UISprite)goBaketsuRopeOnView.GetComponent("UISprite");				
			//フラグ
			iBaketsuRopeStep ++;//0→1
			// Lets view 2 rebuild the rope object after leaving and returning.
			bBaketsuRopeSetFlg = true;
			//トーク発行
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16,"Common");					
			//サウンド
			AudioManager.instance._SE_Play("ItemGet",false);															
		}
		//ばけつをロープを持っている途中の場合は画像別に処理
		//1→2
		else if(iBaketsuRopeStep == 1){			
			//パクれ２に
			uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope2";	
			//フラグ
			iBaketsuRopeStep ++;	//1→2	
			//サウンド
			AudioManager.instance._SE_Play("Bucket",false);															
		}		
		//2→3
		else if(iBaketsuRopeStep == 2){			
			//パクれ３に
			uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope3";	
			//フラグ
			iBaketsuRopeStep ++;	//2→3	
			//サウンド
			AudioManager.instance._SE_Play("Bucket2",false);																		
			//次のイベントフラグ
			bBaketsuWaterFlg = true;
		}				
		//次の条件は画像クリックの発動
		else if(iBaketsuRopeStep == 3 && !gameManagerObj.item4GetFlg){			
			//ズーム開始を強制的に読込
			zoomArr = new string[] {"1","Item4"};
			// Steps 1 and 2 need no selection. From there, clicks go 1→2, 2→3 (which sets
			// bBaketsuWaterFlg), then open the Item4 zoom while Item4 is unowned; after that,
			// clicks fall through to baseWellClick.
			zoomStartClick(zoomArr);					
		}				
	//全て通過した場合には標準の処理			
		else{					
			//ベースメソッド使用
			gameManagerObj.baseWellClick();
		}
	}		

	//井戸上クリック
	public void wellUpperClick(){	
		//ばけつをお持ちで、括りつけているやり方をしていない場合
		//ばけつをロープを持っている途中の場合は画像別に処理
		//1→2
		//2→3
		//次の条件は画像クリックの発動		
		if( 
		   (gameManagerObj.bItem1ChoiceFlg && bBaketsuRopeFlg && iBaketsuRopeStep == 0)
			|| iBaketsuRopeStep == 1
			|| iBaketsuRopeStep == 2
			|| (iBaketsuRopeStep == 3 && !gameManagerObj.item4GetFlg)
		)
		{
			//井戸クリック処理を呼出し
			wellClick();			
			// The condition repeats wellClick's special branches, so those cases go to wellClick
			// and the return keeps baseWellUpperClick from also running.
			return;
		}
		else if(bBaketsuRopeFlg && gameManagerObj.bItem1ChoiceFlg && iBaketsuRopeStep == 0){
			//井戸クリック処理を呼出し
			wellClick();			
			return;
		}
		
		//ベースメソッド使用
		gameManagerObj.baseWellUpperClick();				
		
	}		

	//アイテム３ドア
	public void doorBg3Click(){	
		gameManagerObj.baseDoorBg3Click();
	}	
	
	//ハリガネクリック
	public void hariganeClick(){	
		//ベースメソッド使用
		gameManagerObj.baseHariganeClick();
		//サウンド
		AudioManager.instance._SE_Play("ShelfClose",false);															
	}		
	
	//タンス上
	public void shelfUpperClick(string[] argumentArr){
		int argNum = int.Parse(argumentArr[0]);
		string argStr = argumentArr[1];
		//ベースメソッド使用
		gameManagerObj.baseShelfUpperClick(argStr,argNum);
	}
	//タンス下
	public void shelfUnderClick(string[] argumentArr){
		// Element 0 is a door number and element 1 is "Open" or "Close"; int.Parse throws on
		// non-numeric text.
		int argNum = int.Parse(argumentArr[0]);
		string argStr = argumentArr[1];
		//カギを持っており、左下場合の場合
		if(gameManagerObj.bItem6ChoiceFlg && argNum == 2){
			// Door 2 with Item6 selected starts the key coroutine by name and skips the base call.
			// Otherwise, after the base call, door 2 "Open" places the carrot when Item7 is not
			// owned, no carrot exists and bShelfUnderLeftFlg is set.
			StartCoroutine("shelfUnderKeyClick");			
		}
		//通常の場合
		else{
			//ベースメソッド使用
			gameManagerObj.baseShelfUnderClick(argStr,argNum);
			
			//開いている場合何もしない
			if(argStr == "Open" && argNum == 1){
			}
			//現在開けている場合何もしない
			else if(argStr == "Close" && argNum == 1){
			}
			//閉じている場合で扉を閉める場合
			else if(argStr == "Open" && argNum == 2 && !gameManagerObj.item7GetFlg && !goCarrot && gameManagerObj.bShelfUnderLeftFlg){
				//にんじんを置く
				goCarrot = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/Carrot",gameManagerObj.goUIPanel.transform,new Vector3(1.0f,1.0f,1.0f),new Vector3(20f,43f,0f));				
			}
			//にんじんがオブジェクトされており、扉を閉める場合
			else if(argStr == "Close" && argNum == 2 && gameManagerObj.bShelfUnderLeftFlg && goCarrot){
				//にんじんを破棄
				Destroy(goCarrot);	
				// Door 2 "Close" removes the carrot while bShelfUnderLeftFlg is set.
				goCarrot = null;		
			}
		}
	}
	
	//壺
	public void lumpClick(){	
		gameManagerObj.baseLumpClick();
	}	
	
	
	//ツボ
	public void potClick(){	
		gameManagerObj.basePotClick();
	}	
	
	//ドライバーが手に入った場合フタにはめ込む
	public void driverHandClick(){	

		//ドライバーを持っていて、ネジがさされていない場合
		if(gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bDriverSetFlg){
			//アイテム消費
			gameManagerObj.costItemIcon(gameManagerObj.item3IconObj,gameManagerObj.item3IconGbm);
			//サウンド
			AudioManager.instance._SE_Play("SafeButton",false);			
			//オブジェクトを破棄
			Destroy(gameManagerObj.item3IconObj);
			// First use with the driver selected consumes it, spawns the animated ZmDriver and
			// sets bDriverSetFlg. Later clicks start driverClick if Item5 is selected and the box
			// is closed, and otherwise play talk 30 (driver set) or talk 28 (not set).
			gameManagerObj.item3IconObj = null;
			Destroy(gameManagerObj.goZmItem3);
			gameManagerObj.goZmItem3 = null;		
			//アイテム選択解除
			gameManagerObj.bItem3ChoiceFlg = false;
			//ドライバーのみアニメーションつく
			gameManagerObj.goZmDriver = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmDriver",gameManagerObj.goUIPanel.transform,new Vector3(1.0f,1.0f,1.0f),new Vector3(2f,0,0f));
			//フラグ格納
			gameManagerObj.bDriverSetFlg = true;
			//トークイベント
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(29,"Common");																				
		}
		//ネジをさしており、かつ　まだ箱を開けていなければ
		else if(gameManagerObj.bItem5ChoiceFlg && !bBoxOpenFlg && gameManagerObj.bDriverSetFlg){
			//ドライバーを回す
			StartCoroutine("driverClick");
		}
		//ドライバーがセットしている場合
		else if(gameManagerObj.bDriverSetFlg){
			//サウンド
			AudioManager.instance._SE_Play("Button",false);							 						
			//解除するか聞く
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30,"Common");		
		
		}
		//ドライバーが設置されていない場合
		else if(!gameManagerObj.bDriverSetFlg){
			//サウンド
			AudioManager.instance._SE_Play("Button",false);							 			
			//トークイベント
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(28,"Common");	
	
		}		
	}
	
	//ドライバー回しボタン
	public IEnumerator driverClick(){
		if(!gameManagerObj.bMoveOKFlg) {
			// Ends before any effect while moves are locked.
			yield break;
		}	
		//ボックスを持っていて、まだ箱を開けていない場合
		if(gameManagerObj.bItem5ChoiceFlg && !bBoxOpenFlg){
			//拡大イベントを開いておく
			zoomArr = new string[] {"1","Item5"};
			// Opening the Item5 zoom on a closed box spawns goBox1Screw, the object faded below.
			zoomStartClick(zoomArr);					
				
			//サウンド
			AudioManager.instance._SE_StopALL(false);
			//移動禁止
			gameManagerObj.bMoveOKFlg = false;	
			// Locks zooms and view moves for the animation. The lock is lifted before the zoom
			// calls below, because they return early while it is set.
			yield return new WaitForSeconds (0.5f);		
			//ネジを消す演出
			TweenAlpha.Begin(goBox1Screw,1f,0f);
			// NGUI's TweenAlpha fades the screw to 0 over one second, and the wait matches that
			// duration before the object is destroyed.
			yield return new WaitForSeconds (1f);		
			//オブジェクトを破棄
			Destroy(goBox1Screw);
			goBox1Screw = null;
			//ネジなしのスプライト差し込み
			gameManagerObj.uisItem5Icon.spriteName = "Iconitem_BoxOpen";
			//移動禁止解除
			gameManagerObj.bMoveOKFlg = true;
			
			
			//ボックスを開いたフラグ
			bBoxOpenFlg = true;
			//拡大イベント終了
			zoomArr = new string[] {"1","Item5"};
			// With bBoxOpenFlg now set, closing and reopening Item5 takes the open-box path: talk
			// 7 and no screw.
			zoomEndClick(zoomArr);					
			//サウンド
			AudioManager.instance._SE_StopALL(false);
			//拡大イベント開始
			zoomArr = new string[] {"1","Item5"};
			zoomStartClick(zoomArr);					
			//サウンド
			AudioManager.instance._SE_StopALL(false);
			// The Screw sound plays last, after the stop that follows the reopen.
			AudioManager.instance._SE_Play("Screw",false);		
			
		}						
	}
	
	
	//タンス下をカギで開閉
	IEnumerator shelfUnderKeyClick(){
		// Both halves of the flash use this time, 0.2 s up to alpha 0.6 and 0.2 s back to 0, for
		// 0.4 s in total.
		float fWaitTime = 0.2f;
		//ボックスのカギを持っていれば
		if(gameManagerObj.bItem6ChoiceFlg)
		{
			//サウンド
			AudioManager.instance._SE_Play("KeyOpen",false);		
			// The key is consumed and deselected before the flash.
			gameManagerObj.costItemIcon(gameManagerObj.item6IconObj,gameManagerObj.item6IconGbm);
			//アイテム選択解除
			gameManagerObj.bItem6ChoiceFlg = false;
			//オブジェクトを破棄
			Destroy(gameManagerObj.item6IconObj);
			gameManagerObj.item6IconObj = null;
			//白のオブジェクト作成
			gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut",gameManagerObj.goUIPanel.transform);
			UISprite uisWhite = (UISprite) gameManagerObj.goWhite.GetComponent("UISprite");
			// Depth 3000 draws the white sprite above NGUI widgets with lower depth.
			uisWhite.depth = 3000;
			//ホワイトに
			TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0.6f);
			yield return new WaitForSeconds (fWaitTime);			
			//ホワイトから透明に
			TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0f);
			yield return new WaitForSeconds (fWaitTime);			
			//扉オブジェクトを左クリックできる扉の開き方に
			gameManagerObj.bShelfUnderLeftFlg = true;
			//パッと開きましたと言わせる
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(51,"Common");						
			//白のオブジェクト破棄
			Destroy(gameManagerObj.goWhite);
			// The flash object is removed once the door flag and talk 51 are set.
			gameManagerObj.goWhite = null;	
		
		}
		//移動禁止なら実行しない
		else if(!gameManagerObj.bMoveOKFlg) {
			yield break;
		}
	}
		//終了したらすべてのオブジェクトを破棄して、homeに　しかしオブジェクトによっては管理しないやり方。現在　ばけつロープのみ実装
		public void allObjDestroy(){
			//ロープを破棄
			if(goRope){
				// Clears the view-level objects this class holds: rope, rabbit, Ibara, the rope in
				// view 2 and the Baketsu object. Zoom overlays are not handled here.
				Destroy(goRope);	
				goRope = null;		
			}
			//ウサギを破棄
			if(goRabbit){
				Destroy(goRabbit);	
				goRabbit = null;		
			}			
			//いばら
			if(goIbara){
				Destroy(goIbara);	
				goIbara = null;		
			}			
			//ばけつロープオブジェクト
			if(goBaketsuRopeOnView){
				Destroy(goBaketsuRopeOnView);	
				goBaketsuRopeOnView = null;		
			}		
			//バケツオブジェクト
			if(goBaketsu){
				Destroy(goBaketsu);	
				goBaketsu = null;		
			}						
			
		}
		//終了したらすべてのオブジェクトを破棄して、homeに
		public void homeMove(){
			// Clears the stage objects first, then starts baseHomeMove by name on gameManagerObj,
			// so the coroutine runs on GameManager rather than on this component.
			allObjDestroy();
			//メソッド直起動
			gameManagerObj.StartCoroutine("baseHomeMove");		
			}
		//終了したらすべてのオブジェクトを破棄して、ルーム選択に
		public void roomSelectMove(){
			// Same order as homeMove, but starts baseRoomSelectMove on gameManagerObj.
			allObjDestroy();
			//メソッド直起動
			gameManagerObj.StartCoroutine("baseRoomSelectMove");		
			}		

	
}
