/*
 * Runs the puzzle chain for the planter-shed stage on top of the shared GameManager found on the
 * same GameObject. Awake and Start configure the manager (six views, view 5 first, hint pages,
 * preset progress flags) and load the View5 prefab, and most click handlers either call a base*
 * method there or check its chosen-item flags before spending an item. Zooms open through
 * zoomStartClick, which first clears every stage-spawned overlay via zmObjAllNoneActive, and close
 * through zoomEndClick, which can reopen the scene zoom an item came from. Progress runs Item1
 * with Item2, then the planter knob, post, hammer, broken box, handle, turning wheel, unscrewed
 * box, and finally Item7 at the Bg5 door. Many handlers do nothing while GameManager.bMoveOKFlg is
 * false, and the coroutines clear that flag during animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ステージ「プランター小屋」のスクリプト
/// </summary>
public class Stage4 : MonoBehaviour {

    //変数
    private GameObject masterObj;
    /// <summary>
    /// GameManager component on this same GameObject, fetched in Awake; every base* call, shared
    /// flag and shared UI reference in this class goes through it, so Start and all handlers depend
    /// on Awake having run first.
    /// </summary>
    GameManager gameManagerObj;

    //オブジェクト
    private GameObject goPlanterNob;
    /// <summary>
    /// Box prefab placed on the UI panel when the post is opened with its knob set; it is destroyed
    /// when the Post zoom closes or by zmObjAllNoneActive.
    /// </summary>
    private GameObject goBoxOnPost;
    /// <summary>
    /// Item4 pickup spawned on the opened post only while Item4 is not owned; itemGet("Item4")
    /// destroys it.
    /// </summary>
    private GameObject goHummerHead;
    /// <summary>
    /// Item5 pickup in the BoxBg6 zoom, present only after the box is broken and before Item5 is
    /// taken.
    /// </summary>
    private GameObject goHandle;
    /// <summary>
    /// Item2 pickup in view 5. Start, the view-5 change and exitClick recreate it while Item2 is
    /// not owned, and views 4 and 6 and leaving the stage destroy it.
    /// </summary>
    private GameObject goBar;
    /// <summary>
    /// Refers to the "Box" child of the wheel object rather than a spawned prefab, so destroying it
    /// removes that child itself. It is set when view 6 is entered or when the wheel starts
    /// turning.
    /// </summary>
    private GameObject goBoxOnSuisya;
    /// <summary>
    /// Screw overlay spawned on the UI panel while the Item6 zoom is open and the box is still
    /// closed; driverClick fades it out and destroys it.
    /// </summary>
    private GameObject goBox2Screw;
    /// <summary>
    /// While this refers to a live object, boxClick treats the box as not openable;
    /// zmObjAllNoneActive destroys it.
    /// </summary>
    private GameObject goZmBoxOpen;
    /// <summary>
    /// Item7 pickup spawned by boxClick; it is cleared when the Item6 zoom closes or when any zoom
    /// starts.
    /// </summary>
    private GameObject goStage4Key;

    //フラグ
    private bool bItem1ZoomFlg;
    /// <summary>
    /// The zoom flags (with bItem1ZoomFlg above) record which item zoom is open. zoomStartClick
    /// sets them; zoomEndClick, zmObjAllNoneActive and a successful combine clear them.
    /// createLongBar and createHammer read them to learn which side of a combination is zoomed.
    /// </summary>
    private bool bItem2ZoomFlg;
    private bool bItem4ZoomFlg;
    /// <summary>
    /// True while Item2 carries Item1. It switches the Item2 zoom sprite and talk, lets
    /// planterNobClick open the Item3 zoom, and is cleared again when the two are split.
    /// </summary>
    private bool bLongBarFlg;
    /// <summary>
    /// Set once the combined bar is split after Item3 is taken. It redirects the Item2 zoom button
    /// from createLongBar to createHammer and is required by createHammer.
    /// </summary>
    private bool bBarReleaseFlg;
    /// <summary>
    /// Set when Item2 and Item4 are combined; boxBg6Click needs it to break the box.
    /// </summary>
    private bool bHammerFlg;
    /// <summary>
    /// Set by driverClick after the screw overlay is removed. It gates boxClick and driverHandClick
    /// and stops the screw overlay from being spawned again.
    /// </summary>
    private bool bBoxOpenFlg;

    public GameObject goItem1NewAtlasPrefab;
    private UIAtlas newItem1Atlas;

    /// <summary>
    /// Scratch pair for zoomStartClick and zoomEndClick: index 0 is parsed as the move number,
    /// index 1 is the zoom object name. Each use assigns a fresh array, so no values carry over
    /// between calls.
    /// </summary>
    private string[] zoomArr;

    private int potWaterStep;
    private bool bWaterInFlg;

    /// <summary>
    /// inputLockPanel joins the four entered digits into text and compares it with this whole
    /// string; it is also passed to baseInputLockPanel.
    /// </summary>
    private string strLockWord = "2371";
    private string secretWordShelf = "011100011";

    private void Awake()
    {
        // masterObj is the root of this object's transform hierarchy.
        masterObj = this.gameObject.transform.root.gameObject;

        //ゲーム管理オブジェクト
        gameManagerObj = gameObject.GetComponent<GameManager>();
        // baseAwake is called before the stage number and view counts below are written.
        gameManagerObj.baseAwake();
        // The stage number is stored both in the static GameinfoScript and on this GameManager
        // instance.
        GameinfoScript.challengeStageNum = 4;
        gameManagerObj.iChalengeStage = 4;

		//引数1：ビューの数
		gameManagerObj.iViewNum = 6;
		//引数2：デフォルトで表示させるビューの番号
        gameManagerObj.panelViewNumber = 5;
    }

	// Use this for initialization
	void Start () 
    {
		//初期化
        gameManagerObj.baseStart();
		
		//ヒントページの総ページ数
        gameManagerObj.iHintMaxPage = 3;
		//各ヒント画像のサブ番号の開始番号
        gameManagerObj.iHintStartIndex = 12;
		//[>]ボタンで最初に表示するビュー番号
        gameManagerObj.gbmFooterBtnRight.intArgument = gameManagerObj.panelViewNumber + 1;
		//[<]ボタンで最初に表示するビュー番号
        gameManagerObj.gbmFooterBtnLeft.intArgument = 6;

        // These progress flags on the GameManager are set true before the first view is built.
        // Several are read by this class: bDriverSetFlg in driverHandClick, bLeverSetFlg in
        // leverHoleClick and bLockPanelReleaseFlg in gatePanelLockClick, so those handlers start
        // from the already-set branch.
        gameManagerObj.keyFlg = true;
        gameManagerObj.bDriverSetFlg = true;
        gameManagerObj.bGateOpenFlg = true;
        
        //バレルロック
        gameManagerObj.bBarrelFlg = true;
        //ロックパネルオープン
        gameManagerObj.bLockPanelOpenFlg = true;
        //針金開放
        gameManagerObj.bHariganeReleaseFlg = true;
        //石乗せ
        gameManagerObj.bLumpOnFlg = true;
        //棚連続左クリック
        gameManagerObj.bShelfUnderLeftFlg = true;
        //カラーパネルでOK
        gameManagerObj.bColorPanelOKFlg = true;
        //ロックパネル開放
        gameManagerObj.bLockPanelReleaseFlg = true;
        //レバー挿入
        gameManagerObj.bLeverSetFlg = true;
        //扉オープン
        gameManagerObj.bGateOpenFlg = true;

        // The ending flags are static, so they keep their values across scenes; clearing them here
        // means an ending reached earlier does not carry into this stage.
        GameinfoScript.bBadEndFlg = false;
        GameinfoScript.bNomalEnd1Flg = false;
        GameinfoScript.bNomalEnd2Flg = false;
        GameinfoScript.bTrueEndFlg = false;

        // The BGM entry is registered first and then played by the same name.
        AudioManager.instance._BGM_SetData("Game3", false, 1f, true);
        AudioManager.instance._BGM_Play("Game3");

        //引数1：読み込むビューのPrefabのパス
        //引数2：ビューを格納する親の変数
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
            "Prefabs/GameSecne/View5",
            gameManagerObj.goUIPanel.transform);

        //フッターの道具を表示
		itemGet("Item1");
		// itemGet("Item1") grants the starting item before the footer buttons are activated. Item1
		// is excluded from the pickup sound, so this grant is silent, and if item1GetFlg is
		// already true it returns without calling baseItemGet.
		gameManagerObj.setFotterButtonActive();

        //表示中のビュー番号を入れておきます
        //ズームのキャンセル時に使用します
        gameManagerObj.gbmFooterBtnCenter.intArgument = 4;

		// The Item2 pickup is placed only while Item2 is not owned, using the same prefab, parent
		// and vectors as footerViewChangeClick and exitClick.
		if (!gameManagerObj.item2GetFlg)
		{
			goBar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View5/Bar",
				gameManagerObj.goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(6f, 0, 0));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// フッターの[<][>]ボタンで呼ばれる
	/// </summary>
	void footerViewChangeClick(int paramViewNumber)
	{
		//処理を弾けるかチェック
		if (gameManagerObj.bMoveOKFlg == false) return;

		//ビューが切り替わる際の共通処理
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);

		//それぞれのビュー毎の処理
		if (paramViewNumber == 1)
		{

		}
		else if (paramViewNumber == 2)
		{

		}
		else if (paramViewNumber == 3)
		{

		}
		else if (paramViewNumber == 4)
		{
            // View 4 does not show the Item2 pickup, so any live instance is destroyed. Unity's
            // bool test on a GameObject is also false for an already destroyed object.
            if (goBar)
            {
                Destroy(goBar);
                goBar = null;
            }
		}
		else if (paramViewNumber == 5)
		{
            // Entering view 5 respawns the Item2 pickup while it is not owned, and drops the
            // wheel's box child, which belongs to view 6.
            if (!gameManagerObj.item2GetFlg)
            {
                goBar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/View5/Bar",
                    gameManagerObj.goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(6f, 0, 0));
            }
            if (goBoxOnSuisya)
            {
                Destroy(goBoxOnSuisya);
                goBoxOnSuisya = null;
            }
		}
		else if (paramViewNumber == 6)
		{
            if (goBar)
            {
                Destroy(goBar);
                goBar = null;
            }
            // In view 6 the box is looked up by name under gameManagerObj.goSuisya, which must
            // already be assigned (handleOnPanelClick assigns it). If Item6 was taken, the found
            // child is destroyed at once so it does not reappear.
            if (!goBoxOnSuisya)
            {
                goBoxOnSuisya = gameManagerObj.goSuisya.transform.FindChild("Box").gameObject;
                if (gameManagerObj.item6GetFlg)
                {
                    Destroy(goBoxOnSuisya);
                    goBoxOnSuisya = null;
                }
            }
		}

		// Releases assets that the objects destroyed above no longer reference; the same call
		// follows zooms and several pickups.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// デバッグ用のビュー変更ボタンで呼ばれる
	/// </summary>
	public void doorMove(int moveNo)
	{
		// Forwards straight to footerViewChangeClick, so the debug button obeys the same
		// bMoveOKFlg guard.
		footerViewChangeClick(moveNo);
	}

	/// <summary>
	/// トビラをクリックで呼ばれる
	/// </summary>
	void doorClick()
	{
		gameManagerObj.baseDoorClick();
	}

	/// <summary>
	/// アイテムを取得
	/// </summary>
	public void itemGet(string itemType)
	{
		//アイコンのスプライト
		switch (itemType)
		{
			// Each case returns first if the item is already owned. A repeated pickup therefore
			// skips baseItemGet, zoom reopening and sound. An itemType outside Item1–Item8 matches
			// no case and reaches baseItemGet with whatever iconSpriteName already holds.
			case "Item1":
				//すでに取得しているならスキップ
				if (gameManagerObj.item1GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_Harigane";
				break;
			case "Item2":
				//すでに取得しているならスキップ
				if (gameManagerObj.item2GetFlg) return;
				// Taking Item2 removes its view-5 pickup and releases assets.
				gameManagerObj.iconSpriteName = "Iconitem_bar";
				//アイテムが配置してあったらDestroy
				Destroy(goBar);
				goBar = null;
				Resources.UnloadUnusedAssets();
				break;
			case "Item3":
				//すでに取得しているならスキップ
				if (gameManagerObj.item3GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_Nob";
				// Items 3 to 6 also destroy the scene object they were taken from and null the
				// field, so later existence checks on it fail.
				Destroy(goPlanterNob);
				goPlanterNob = null;
				break;
			case "Item4":
				//すでに取得しているならスキップ
				if (gameManagerObj.item4GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_HammerHead";
				Destroy(goHummerHead);
				goHummerHead = null;
				break;
			case "Item5":
				//すでに取得しているならスキップ
				if (gameManagerObj.item5GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_Handle";
				Destroy(goHandle);
				goHandle = null;
				Resources.UnloadUnusedAssets();
				break;
			case "Item6":
				//すでに取得しているならスキップ
				if (gameManagerObj.item6GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_Box2";
				// Item6 removes both the box on the wheel and the screw overlay of its zoom.
				Destroy(goBoxOnSuisya);
				goBoxOnSuisya = null;
                Destroy(goBox2Screw);
                goBox2Screw = null;
				Resources.UnloadUnusedAssets();
				break;
			case "Item7":
				//すでに取得しているならスキップ
				if (gameManagerObj.item7GetFlg) return;
				// Item7 has no scene object to remove here; its pickup goStage4Key is removed when
				// the Item6 zoom closes.
				gameManagerObj.iconSpriteName = "Iconitem_Key2";
				break;
            case "Item8":
                //すでに取得しているならスキップ
                if (gameManagerObj.item8GetFlg) return;
                gameManagerObj.iconSpriteName = "Iconitem_Memo";
				Resources.UnloadUnusedAssets();
                break;
        }
		//引数1：取得アイテムの種類
		//引数2：表示させたいスプライト名
		gameManagerObj.baseItemGet(
			itemType,
			gameManagerObj.iconSpriteName);
		
		// After the base grant, Item3, Item4 and Item5 reopen the scene zoom they were picked up
		// in (Planter, Post, BoxBg6) with move number 1. zoomStartClick returns early if
		// bMoveOKFlg is false at that moment.
		if (itemType == "Item3")
		{
			zoomArr = new string[] { "1", "Planter" };
			zoomStartClick(zoomArr);
		}
        else if (itemType == "Item4")
        {
            zoomArr = new string[] { "1", "Post" };
            zoomStartClick(zoomArr);
            // Refills the opened post. Item4 is now owned, so postClick respawns only the box, not
            // the head.
            postClick("Open");
        }
        else if (itemType == "Item5")
        {
            zoomArr = new string[] { "1", "BoxBg6" };
            zoomStartClick(zoomArr);
        }

        #region サウンド制御

        // Item1 is the only item granted without sound, which keeps the grants in Start and in
        // createLongBar's split silent. Every other pickup stops all effects and plays ItemGet,
        // and Item6 also starts the Water effect with its second argument true.
        if (itemType != "Item1")
        {
            AudioManager.instance._SE_StopALL(false);
            AudioManager.instance._SE_Play("ItemGet", false);
            if (itemType == "Item6")
            {
                AudioManager.instance._SE_Play("Water", true);
            }
        }

        #endregion
	}

	/// <summary>
	/// ナップザックでアイテムを選択
	/// </summary>
	void itemChoiceOn(string[] argumentArr)
	{
        // Item selection in the knapsack is handled entirely by the GameManager.
        gameManagerObj.baseItemChoiceOn(argumentArr);
        
    }

    /// <summary>
	/// ズーム開始
	/// </summary>
    public void zoomStartClick(string[] argumentArr)
    {
        //処理を弾けるかチェック
        if (gameManagerObj.bMoveOKFlg == false) return;

        //引数の型変換
        int paramMoveNo = int.Parse(argumentArr[0]);
        // int.Parse throws on non-numeric text in index 0. Index 1 is the name matched by the
        // branch chain below.
        string paramZMObjName = argumentArr[1];
        
        //zoomStartClickする前にzmObjAllNoneActiveしておく
        zmObjAllNoneActive();
        // Overlays are always cleared first. For Item6 the zoom is then refused until the wheel is
        // turning, so baseZoomStartClick is never reached in that case.
        if (!gameManagerObj.bSuiyaMoveFlg && paramZMObjName == "Item6") return;
        
        // The base opens the zoom before the per-object setup, so the sprites, button targets and
        // overlays set below are applied after it.
        gameManagerObj.baseZoomStartClick(paramZMObjName, paramMoveNo);

        if (paramZMObjName == "Item1") 
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(12, "Item");

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            // Every item branch points the talk footer's button at zoomEndClick with this name and
            // move number, so finishing the talk closes this same zoom.
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;

            gameManagerObj.uisZmItem1Img.spriteName = "item_Harigane";
            bItem1ZoomFlg = true;
            // In the Item1 zoom the image button calls createLongBar, which only acts when Item2
            // is the chosen item.
            gameManagerObj.gbmZmItem1.functionName = "createLongBar";
            gameManagerObj.gbmZmItem1.intArgument = 0;
            gameManagerObj.gbmZmItem1.strArgument = string.Empty;
            
        }
        else if (paramZMObjName == "Item2")
        {
            // The Item2 zoom shows the combined sprite with talk 18 while bLongBarFlg is set, and
            // otherwise the plain bar with talk 17.
            if (bLongBarFlg)
            {
                gameManagerObj.uisZmItem2Img.spriteName = "item_barHarigane";
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(18, "Item");
            }
            else
            {
                gameManagerObj.uisZmItem2Img.spriteName = "item_bar";
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17, "Item");
            }

			// The image button is wired only while Item2 is owned. Before the split it calls
			// createLongBar; after it, for example once createLongBar has set bBarReleaseFlg, it
			// calls createHammer.
			if (gameManagerObj.item2GetFlg)
			{
				if (bBarReleaseFlg)
				{
					gameManagerObj.gbmZmItem2.functionName = "createHammer";
				}
				else
				{
					gameManagerObj.gbmZmItem2.functionName = "createLongBar";
				}
			
				gameManagerObj.gbmZmItem2.intArgument = 0;
				gameManagerObj.gbmZmItem2.strArgument = string.Empty;
			}

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;
            bItem2ZoomFlg = true;
        }
        else if (paramZMObjName == "Item3")
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(19, "Item");

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;

            gameManagerObj.uisZmItem3Img.spriteName = "item_Nob";
        }
        else if (paramZMObjName == "Item4")
        {
            // Sprite and talk depend on whether the hammer has already been assembled; the button
            // calls createHammer only while Item4 is owned.
            if (bHammerFlg)
            {
                gameManagerObj.uisZmItem4Img.spriteName = "item_Hammer";
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(21, "Item");
            }
            else
            {
                gameManagerObj.uisZmItem4Img.spriteName = "item_HammerHead";
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(20, "Item");
            }
            if (gameManagerObj.item4GetFlg)
            {
                gameManagerObj.gbmZmItem4.functionName = "createHammer";
                gameManagerObj.gbmZmItem4.intArgument = 0;
                gameManagerObj.gbmZmItem4.strArgument = string.Empty;
            }
            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;
            bItem4ZoomFlg = true;
        }
        else if (paramZMObjName == "Item5")
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(22, "Item");

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;

            gameManagerObj.uisZmItem5Img.spriteName = "item_Handle";
        }
        else if (paramZMObjName == "Item6")
        {
            // Once Item6 is owned, its zoom image button calls boxClick.
            if (gameManagerObj.item6GetFlg)
            {
                gameManagerObj.gbmZmItem6.strArgument = string.Empty;
                gameManagerObj.gbmZmItem6.functionName = "boxClick";
                gameManagerObj.gbmZmItem6.intArgument = 0;
            }
            // While the box is closed, a screw overlay is spawned each time this zoom opens.
            // zmObjAllNoneActive has just destroyed any earlier copy, so only one exists.
            if (bBoxOpenFlg)
            {
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(24, "Item");
            }
            else
            {
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(23, "Item");
                goBox2Screw = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/Item/Box2Screw",
                gameManagerObj.goUIPanel.transform);
                
            }

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;
            gameManagerObj.uisZmItem6Img.spriteName = "item_Box2";
        }
        else if (paramZMObjName == "Item7")
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(25, "Item");

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;

            gameManagerObj.uisZmItem7Img.spriteName = "item_Key2";
        }
        else if (paramZMObjName == "Item8")
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16, "Item");

            //ここからゲームロジックを書く
            //ズームアウトの呼び出しをゲーム毎に分ける場合はこのメソッドを利用して下さい
            //引数1：ズームアウト時に呼び出すメソッド
            //引数2：ズームアウト時にメソッドに渡す引数（引数は必ずstring[]型にして下さい）
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = paramZMObjName;
            gameManagerObj.gbmSerifFotter.intArgument = paramMoveNo;

            gameManagerObj.uisZmItem8Img.spriteName = "item_Memo";
        }
        else if (paramZMObjName == "Signboard")
        {
        }
        else if (paramZMObjName == "Planter")
        {            
            // The Planter zoom shows the knob only until Item3 is taken; it is parented to the
            // zoom panel.
            if (!gameManagerObj.item3GetFlg)
            {
				goPlanterNob = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View5/PlanterNob", gameManagerObj.goPanelZoom.transform);
			}
        }
        else if (paramZMObjName == "BoxBg6")
        {
            // The Handle is shown only after the box is broken and before Item5 is taken;
            // boxBg6Click spawns the first one itself.
            if (gameManagerObj.bBoxBg6ClashFlg)
            {
                if (!gameManagerObj.item5GetFlg)
                {
                    goHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/View6/Handle", gameManagerObj.goPanelZoom.transform);
                }
            }
            
        }
        Resources.UnloadUnusedAssets();
	}

    /// <summary>
	/// ズーム終了
	/// </summary>
    private void zoomEndClick(string[] argumentArr)
    {
        //処理を弾けるかチェック
        if (gameManagerObj.bMoveOKFlg == false) return;

        //引数の型変換
        int paramMoveNo = int.Parse(argumentArr[0]);
        // Same parsing as zoomStartClick: move number at index 0, object name at index 1.
        string paramZMObjName = argumentArr[1];

        // The base closes the zoom before the per-object follow-ups below.
        gameManagerObj.baseZoomEndClick(paramZMObjName, paramMoveNo);

        //それぞれのズーム毎の処理
        if (paramZMObjName == "Item1")
        {
            bItem1ZoomFlg = false;
        }
        else if (paramZMObjName == "Item2")
        {
            bItem2ZoomFlg = false;
        }
        else if (paramZMObjName == "Item3")
        {
            // Closing the Item3 zoom without taking the knob returns to the Planter zoom. After
            // the knob is taken, itemGet has already reopened Planter.
            if (!gameManagerObj.item3GetFlg)
            {
                zoomArr = new string[] { "1", "Planter" };
                zoomStartClick(zoomArr);
            }
        }
        else if (paramZMObjName == "Item4")
        {
            bItem4ZoomFlg = false;
            // As with Item3, the player is sent back to the opened post, and postClick refills its
            // contents.
            if (!gameManagerObj.item4GetFlg)
            {
                zoomArr = new string[] { "1", "Post" };
                zoomStartClick(zoomArr);
                postClick("Open");
            }
        }
        else if (paramZMObjName == "Item5")
        {
            if (!gameManagerObj.item5GetFlg)
            {
                zoomArr = new string[] { "1", "BoxBg6" };
                zoomStartClick(zoomArr);
            }
        }
        else if (paramZMObjName == "Item6")
        {
            // The screw and key overlays are parented to goUIPanel and are destroyed here when the
            // Item6 zoom closes.
            if (goBox2Screw)
            {
                Destroy(goBox2Screw);
                goBox2Screw = null;
            }
            if (goStage4Key)
            {
                Destroy(goStage4Key);
                goStage4Key = null;
            }
        }
        else if (paramZMObjName == "BarrelLock")
        {
            // Closing the BarrelLock zoom leads back to the Barrel zoom.
            zoomArr = new string[] { "1", "Barrel" };
            zoomStartClick(zoomArr);
        }
        else if (paramZMObjName == "Post")
        {
            // Removes the head and box that postClick spawned when the post opened.
            if (goHummerHead)
            {
                Destroy(goHummerHead);
                goHummerHead = null;
            }
            if (goBoxOnPost)
            {
                Destroy(goBoxOnPost);
                goBoxOnPost = null;
            }
        }
        else if (paramZMObjName == "Planter")
        {
            // Leaving the Planter zoom also removes the post knob held on the GameManager, along
            // with the planter knob.
            if (gameManagerObj.goPostNob)
            {
                Destroy(gameManagerObj.goPostNob);
                gameManagerObj.goPostNob = null;
            }            
            if (goPlanterNob)
            {
                Destroy(goPlanterNob);
                goPlanterNob = null;
            }

        }
        else if (paramZMObjName == "BoxBg6")
        {
            if (goHandle)
            {
                Destroy(goHandle);
                goHandle = null;
            }
        }

        // Runs after every zoom end, whichever branch was taken.
        Resources.UnloadUnusedAssets();
    }

	/// <summary>
	/// ズーム用物を全て非表示
	/// </summary>
	private void zmObjAllNoneActive()
	{
		// The base hides its shared zoom objects, then every stage-owned overlay is destroyed and
		// nulled, so the next spawn check finds none.
		gameManagerObj.baseZmObjAllNoneActive();
		if (goPlanterNob)
		{
			Destroy(goPlanterNob);
			goPlanterNob = null;
		}
		if (goBox2Screw)
		{
			Destroy(goBox2Screw);
			goBox2Screw = null;
		}
        if (goStage4Key)
        {
            Destroy(goStage4Key);
            goStage4Key = null;
        }
        if (goZmBoxOpen)
        {
            Destroy(goZmBoxOpen);
            goZmBoxOpen = null;
        }
        if (goHummerHead)
        {
            Destroy(goHummerHead);
            goHummerHead = null;
        }
        if (goBoxOnPost)
        {
            Destroy(goBoxOnPost);
            goBoxOnPost = null;
        }
        if (gameManagerObj.goPostNob)
        {
            Destroy(gameManagerObj.goPostNob);
            gameManagerObj.goPostNob = null;
        }
        if (goHandle)
        {
            Destroy(goHandle);
            goHandle = null;
        }

        //フラグ
        bItem1ZoomFlg = false;
        // With all three flags false, a combine button only works from a zoom opened after this
        // call.
        bItem2ZoomFlg = false;
        bItem4ZoomFlg = false;
	}

	/// <summary>
	/// ロックパネルにテンキーからナンバーを入力
	/// </summary>
	private void inputLockPanel(string[] argumentArr)
	{
        // Once the panel has opened, further key presses are ignored, including the base input
        // call.
        if (gameManagerObj.bSuisyaOpenFlg)
        {
            return;
        }

		//引数1：正解のロックパスワード
		//引数2：表示させるナンバーの色
		gameManagerObj.baseInputLockPanel(
			argumentArr,
			strLockWord,
			"NumberBrown");

		// Each digit is converted to text and concatenated, for example 4, 0, 1, 9 gives "4019",
		// which is then compared with strLockWord as a whole string.
		gameManagerObj.strLockText =
			gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString()
			+ gameManagerObj.iLockNumber3.ToString() + gameManagerObj.iLockNumber4.ToString();

		//パスが一致していたらロックパネル開放
		if (strLockWord == gameManagerObj.strLockText && !gameManagerObj.bSuisyaOpenFlg)
		{
			// On a match the panel change runs as a coroutine on the GameManager. Setting
			// bSuisyaOpenFlg makes the early return above apply to every later press, so this runs
			// only once.
			gameManagerObj.StartCoroutine("changeLockPanel");
            AudioManager.instance._SE_Play("KeyOpen", false);
            gameManagerObj.bSuisyaOpenFlg = true;
		}
	}

    /// <summary>
    /// ロックパネル2の色を反転させる
    /// </summary>
    private void inputLockPanelColor()
    {
    }

    public void boxClick()
    {
        // A box that is still screwed shut (or one with goZmBoxOpen present) only plays the
        // closing sound.
        if (!bBoxOpenFlg || goZmBoxOpen)
        {
            AudioManager.instance._SE_Play("ShelfClose", false);
            return;
        }

        AudioManager.instance._SE_Play("ShelfOpen", false);
        gameManagerObj.uisZmItem6Img.spriteName = "item_Box2_Open";
        // The key is spawned only while Item7 is not owned and no key instance exists, so repeated
        // clicks on the open box do not stack copies.
        if (!gameManagerObj.item7GetFlg && !goStage4Key)
        {
            goStage4Key = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
           "Prefabs/GameSecne/Item/Stage4Key",
           gameManagerObj.goUIPanel.transform);
        }
    }

    /// <summary>
	/// ズーム終了ボタン処理
	/// </summary>
	public IEnumerator exitClick()
    {
        //親の共通処理
        gameManagerObj.StartCoroutine("baseExitClick");

        // The base exit coroutine runs on the GameManager alongside this one. After one second the
        // Item2 pickup is put back if it is neither owned nor present.
        yield return new WaitForSeconds(1f);

        if (!gameManagerObj.item2GetFlg && !goBar)
        {
            goBar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View5/Bar",
                gameManagerObj.goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(6f, 0, 0));
        }
    }

    void createLongBar()
    {
        // && binds tighter than ||, so this reads as (Item1 zoomed and Item2 chosen) or (Item2
        // zoomed and Item1 chosen); the combination works from either zoom.
        if (bItem1ZoomFlg && gameManagerObj.bItem2ChoiceFlg ||
            bItem2ZoomFlg && gameManagerObj.bItem1ChoiceFlg)
        {
            // Combining happens only once and only before Item3 is taken; otherwise control falls
            // through to the split check below.
            if (!bLongBarFlg && !gameManagerObj.item3GetFlg)
            {
                bLongBarFlg = true;
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(18, "Item");

                // Started from the Item1 zoom, that zoom is closed and the Item2 zoom opened to
                // show the result. Started from the Item2 zoom, which is already open, only the
                // talk footer is pointed at closing it.
                if (bItem1ZoomFlg)
                {
                    zoomArr = new string[] { "1", "Item1" };
                    zoomEndClick(zoomArr);
                    zoomArr = new string[] { "1", "Item2" };
                    zoomStartClick(zoomArr);
                }
                else
                {
                    gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
                    gameManagerObj.gbmSerifFotter.strArgument = "Item2";
                    gameManagerObj.gbmSerifFotter.intArgument = 1;
                }

                gameManagerObj.uisItem2Icon.spriteName = "Iconitem_barHarigane";
                // Item1 is spent: its icon is consumed, and the icon and zoom image objects are
                // destroyed. item1GetFlg stays true, which is why the split below clears it before
                // calling itemGet.
                gameManagerObj.costItemIcon(
                    gameManagerObj.item1IconObj,
                    gameManagerObj.item1IconGbm);

                Destroy(gameManagerObj.item1IconObj);
                gameManagerObj.item1IconObj = null;
                Destroy(gameManagerObj.goZmItem1);
                gameManagerObj.goZmItem1 = null;

                gameManagerObj.uisZmItem2Img.spriteName = "item_barHarigane";
                gameManagerObj.goItemChoiceBg.SetActive(false);

                gameManagerObj.baseItemChoiceOff(
                    gameManagerObj.item2IconObj,
                    gameManagerObj.item2IconGbm);

                // Resetting the zoom and choice flags means a second click does nothing until an
                // item is chosen again.
                bItem1ZoomFlg = false;
                bItem2ZoomFlg = false;
                gameManagerObj.bItem1ChoiceFlg = false;
                gameManagerObj.bItem2ChoiceFlg = false;

                //SE再生
                AudioManager.instance._SE_Play("ItemGet", false);
                // Returning here keeps the split block below from running in the same call.
                return;
            }
        }
        // Split step: runs when the combined bar exists, Item3 is owned and Item4 is not chosen.
        // Clearing item1GetFlg lets itemGet("Item1") regrant Item1 silently. The Item2 slot is
        // then emptied and regranted as the plain bar with the pickup sound.
        if (bLongBarFlg && gameManagerObj.item3GetFlg && !gameManagerObj.bItem4ChoiceFlg)
        {
            gameManagerObj.item1GetFlg = false;
            itemGet("Item1");
            gameManagerObj.costItemIcon(
                gameManagerObj.item2IconObj,
                gameManagerObj.item2IconGbm);

            Destroy(gameManagerObj.item2IconObj);
            gameManagerObj.item2IconObj = null;
            Destroy(gameManagerObj.goZmItem2);
            gameManagerObj.goZmItem2 = null;

            gameManagerObj.item2GetFlg = false;
            itemGet("Item2");
            zoomArr = new string[] { "1", "Item2" };
            // Closes the Item2 zoom with move number 1 after the regrant.
            zoomEndClick(zoomArr);

            bLongBarFlg = false;
            // For example, after combining, bLongBarFlg is true. Once Item3 is taken, the next
            // Item2 button press lands here, leaving bLongBarFlg false and bBarReleaseFlg true, so
            // that button now calls createHammer.
            bBarReleaseFlg = true;
        }
    }

    void createHammer()
    {
        // Same precedence as in createLongBar: (Item4 zoomed and Item2 chosen) or (Item2 zoomed
        // and Item4 chosen).
        if (bItem4ZoomFlg && gameManagerObj.bItem2ChoiceFlg ||
            bItem2ZoomFlg && gameManagerObj.bItem4ChoiceFlg)
        {
            // Needs the split bar and no hammer yet; unlike createLongBar there is no other
            // branch, so otherwise nothing happens.
            if (!bHammerFlg && bBarReleaseFlg)
            {
                bHammerFlg = true;
                //トーク処理
                //引数1：表示させたいコメントのインデックス
                //引数2：トーク開始時の種類指定
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(21, "Item");

                // Mirrors createLongBar with roles swapped: the result is shown in the Item4 zoom,
                // and Item2 is the item spent.
                if (bItem2ZoomFlg)
                {
                    zoomArr = new string[] { "1", "Item2" };
                    zoomEndClick(zoomArr);
                    zoomArr = new string[] { "1", "Item4" };
                    zoomStartClick(zoomArr);
                }
                else
                {
                    gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
                    gameManagerObj.gbmSerifFotter.strArgument = "Item4";
                    gameManagerObj.gbmSerifFotter.intArgument = 1;
                }

                // Item4's icon becomes the hammer, while Item2's icon, icon object and zoom image
                // are consumed and destroyed.
                gameManagerObj.uisItem4Icon.spriteName = "Iconitem_Hammer";
                gameManagerObj.costItemIcon(
                    gameManagerObj.item2IconObj,
                    gameManagerObj.item2IconGbm);

                Destroy(gameManagerObj.item2IconObj);
                gameManagerObj.item2IconObj = null;
                Destroy(gameManagerObj.goZmItem2);
                gameManagerObj.goZmItem2 = null;

                gameManagerObj.uisZmItem4Img.spriteName = "item_Hammer";
                gameManagerObj.goItemChoiceBg.SetActive(false);

                gameManagerObj.baseItemChoiceOff(
                    gameManagerObj.item4IconObj,
                    gameManagerObj.item4IconGbm);

                bItem4ZoomFlg = false;
                bItem2ZoomFlg = false;
                gameManagerObj.bItem4ChoiceFlg = false;
                gameManagerObj.bItem2ChoiceFlg = false;

                //SE再生
                AudioManager.instance._SE_Play("ItemGet", false);
            }
        }

    }

    /// <summary>
	/// レバー装着箇所をクリック
	/// </summary>
	public void leverHoleClick()
    {
        // With Item2 chosen and no lever set, the Lever child of the gate panel zoom is found by
        // name and shown. Without Item2 the player gets hint 7, and once the lever is set nothing
        // happens.
        if (gameManagerObj.bItem2ChoiceFlg && !gameManagerObj.bLeverSetFlg)
        {
            gameManagerObj.goPanelLever = gameManagerObj.goZmGatePanel.transform.FindChild("Lever").gameObject;
            gameManagerObj.goPanelLever.SetActive(true);
            gameManagerObj.bLeverSetFlg = true;

            //SE再生
            AudioManager.instance._SE_Play("ItemGet", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(9, "Common");
        }
        else if (!gameManagerObj.bLeverSetFlg)
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(7, "Common");
        }
    }

    /// <summary>
	/// ゲートをクリック
	/// </summary>
	public void gateClick()
    {
        gameManagerObj.StartCoroutine("baseGateClick");
    }

    /// <summary>
	/// 扉にはめる赤色パネルをクリック
	/// </summary>
    public void gatePanelLockClick(string actType)
    {
        // With Item3 chosen and the lock not yet released, the release is done here rather than in
        // the base. Both the zoomed lock and the "Chain" child of the view prefab are destroyed;
        // the chain is found by name at click time. Any other case goes to the base with actType.
        if (gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bLockPanelReleaseFlg)
        {
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(6, "Common");
            gameManagerObj.bLockPanelReleaseFlg = true;
            AudioManager.instance._SE_Play("KeyOpen", false);
            Destroy(gameManagerObj.goZmGatePanelLock);
            gameManagerObj.goZmGatePanelLock = null;
            gameManagerObj.goGatePanelLock = gameManagerObj.goPanelView1.transform.FindChild("Chain").gameObject;
            Destroy(gameManagerObj.goGatePanelLock);
            gameManagerObj.goGatePanelLock = null;
        }
        else
        {
            gameManagerObj.baseGatePanelLockClick(actType);
        }
    }

    /// <summary>
	/// レバーをクリック
	/// </summary>
	public void leverClick()
	{

	}

	/// <summary>
	/// バレルロックをクリック
	/// </summary>
	public void barrelClick(string actType)
	{
		// Delegates entirely to the GameManager, as do the kinomi, stone, well, door, lump, pot
		// and suisya handlers.
		gameManagerObj.baseBarrelClick(actType);
	}

	/// <summary>
	/// 木の実をクリック
	/// </summary>
	public void kinomiClick()
	{
		gameManagerObj.baseKinomiClick();
	}

	/// <summary>
	/// 石をクリック
	/// </summary>
	public void stoneClick()
	{
		gameManagerObj.baseStoneClick();
	}

    /// <summary>
	/// 木の実むしりのクリック
	/// </summary>
	public void kirikabuClick()
    {
        //SE再生
        AudioManager.instance._SE_Play("Button", false);
        // Only plays the button sound and shows Common talk 17; no state changes.
        gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17, "Common");
    }

	/// <summary>
	/// 井戸をクリック
	/// </summary>
	public void wellClick()
	{
		gameManagerObj.baseWellClick();
	}

	/// <summary>
	/// 井戸の上の方をクリック
	/// </summary>
	public void wellUpperClick()
	{
		gameManagerObj.baseWellUpperClick();
	}

	/// <summary>
	/// 前の扉をクリック
	/// </summary>
	public void doorBg3Click()
	{
		gameManagerObj.baseDoorBg3Click();
	}

	/// <summary>
	/// 棚上段をクリック
	/// </summary>
	public void shelfUpperClick(string[] argumentArr)
	{
		//引数の型変換
		int clickPlace = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];

        // The click place comes from index 0 and the action type from index 1, but the base
        // receives them in the order (actType, clickPlace).
        gameManagerObj.baseShelfUpperClick(actType, clickPlace);
    }

	/// <summary>
	/// 棚下段をクリック
	/// </summary>
	public void shelfUnderClick(string[] argumentArr)
	{
		//引数の型変換
		int clickPlace = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
        
        gameManagerObj.baseShelfUnderClick(actType, clickPlace);
    }

	/// <summary>
	/// 積み上げ石の山をクリック
	/// </summary>
	public void lumpClick()
	{
		gameManagerObj.baseLumpClick();
	}

    /// <summary>
	/// 小屋のポットをクリック
	/// </summary>
	public void potClick()
    {
        gameManagerObj.basePotClick();
    }

    /// <summary>
    /// Clicking the screw spot with Item6 chosen on a closed box starts driverClick by name, and
    /// that coroutine repeats the same check. Otherwise, while bDriverSetFlg is set, Common talk 30
    /// is shown.
    /// </summary>
    public void driverHandClick()
    {
        if (gameManagerObj.bItem6ChoiceFlg && !bBoxOpenFlg)
        {
            StartCoroutine("driverClick");
        }
        else if (gameManagerObj.bDriverSetFlg)
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");
        }
    }

    /// <summary>
	/// ドライバーをクリック
	/// </summary>
	public IEnumerator driverClick()
    {

        // A coroutine cannot return a value, so yield break ends it at once while input is locked.
        if (gameManagerObj.bMoveOKFlg == false)
        {
            yield break;
        }

        if (gameManagerObj.bItem6ChoiceFlg && !bBoxOpenFlg)
        {
            // zoomStartClick runs before bMoveOKFlg is cleared because it returns early when the
            // flag is false. With the box still closed, it spawns goBox2Screw.
            zoomArr = new string[] { "1", "Item6" };
            zoomStartClick(zoomArr);
            // Input stays locked for about 1.5 seconds: 0.5 s wait, then a 1 s alpha tween to 0
            // with a matching 1 s wait, after which the overlay is destroyed.
            gameManagerObj.bMoveOKFlg = false;
            AudioManager.instance._SE_StopALL(false);
            AudioManager.instance._SE_Play("Screw", false);
            yield return new WaitForSeconds(0.5f);
            TweenAlpha.Begin(goBox2Screw, 1f, 0f);
            yield return new WaitForSeconds(1f);
            Destroy(goBox2Screw);
            goBox2Screw = null;

            gameManagerObj.bMoveOKFlg = true;

            // bBoxOpenFlg is set only after the overlay is gone, so later Item6 zooms skip the
            // screw and show talk 24, and boxClick can open the box.
            bBoxOpenFlg = true;
            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(24, "Item");

            // Finishing the talk closes the Item6 zoom with move number 1.
            gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
            gameManagerObj.gbmSerifFotter.strArgument = "Item6";
            gameManagerObj.gbmSerifFotter.intArgument = 1;
        }
        else if (!bBoxOpenFlg)
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");
        }
        
    }

    void shelfUnderKeyClick()
    {
    }

	/// <summary>
	/// 棚の穴をクリック
	/// </summary>
	public void risuClick()
	{
        // Uses StartTalking with index 6 rather than StartTalkingSolo.
        AudioManager.instance._SE_Play("Button", false);
        gameManagerObj.GCtalkingframemanager.StartTalking(6);
    }

    /// <summary>
	/// 最後の扉Bg5をクリック
	/// </summary>
	public IEnumerator doorBg5Click()
    {
        // With Item7 chosen and the door still closed, input is locked and the door marked open
        // before the wait, so a second click takes the base branch instead.
        if (gameManagerObj.bItem7ChoiceFlg && !gameManagerObj.bDoorBg5OpenFlg)
        {
            gameManagerObj.bMoveOKFlg = false;
            gameManagerObj.bDoorBg5OpenFlg = true;

            //SE再生
            AudioManager.instance._SE_Play("KeyOpen", false);

            gameManagerObj.StartCoroutine("changeLockPanel");

            //ゲームクリア
            yield return (new WaitForSeconds(2));
            // Two seconds after the panel change starts, the stage is flagged as cleared and talk
            // 0 is shown.
            gameManagerObj.bStageClearFlg = true;
            gameManagerObj.GCtalkingframemanager.StartTalking(0);
        }
        else
        {
            gameManagerObj.baseDoorBg5Click();
        }

    }

    /// <summary>
    /// 小屋ポストをクリック
    /// </summary>
    public void postClick(string actType)
    {
        // With Item3 chosen and no knob set, Item3 is consumed and the PostNob prefab spawned.
        // That prefab is held on the GameManager and removed when the Planter zoom closes or by
        // zmObjAllNoneActive.
        if (gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bPostNobSetFlg)
        {
            gameManagerObj.costItemIcon(
                gameManagerObj.item3IconObj,
                gameManagerObj.item3IconGbm);

            gameManagerObj.bItem3ChoiceFlg = false;
            Destroy(gameManagerObj.item3IconObj);
            gameManagerObj.item3IconObj = null;

            gameManagerObj.bItem3ChoiceFlg = false;
            gameManagerObj.bPostNobSetFlg = true;

            gameManagerObj.goPostNob = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View5/PostNob",
                gameManagerObj.goUIPanel.transform);

            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(42, "Common");

            //SE再生
            AudioManager.instance._SE_Play("ItemGet", false);
        }
        else
        {
            // Otherwise the base handles actType. On "Open" with the knob set, the head (only
            // while Item4 is not owned) and the box are spawned each time; the zoomStartClick
            // calls that precede this in itemGet and zoomEndClick clear earlier copies first.
            gameManagerObj.basePostClick(actType);

            if (actType == "Open" && gameManagerObj.bPostNobSetFlg)
            {
                if (!gameManagerObj.item4GetFlg)
                {
                    goHummerHead = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "Prefabs/GameSecne/View5/HummerHead",
                    gameManagerObj.goUIPanel.transform);
                }

                goBoxOnPost = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View5/Box",
                gameManagerObj.goUIPanel.transform);
            }
        }
    }

    public void planterNobClick()
    {
        // Three outcomes: the combined bar chosen opens the Item3 zoom, the plain bar chosen gives
        // hint 93, and anything else gives hint 40.
        if (gameManagerObj.bItem2ChoiceFlg && bLongBarFlg)
        {
            zoomArr = new string[] { "1", "Item3" };
            zoomStartClick(zoomArr);
        }
        else if (gameManagerObj.bItem2ChoiceFlg && !bLongBarFlg)
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(93, "Common");
        }
        else
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(40, "Common");
        }
    }

    /// <summary>
    /// 水の流れ込むボックスをクリック
    /// </summary>
    public void boxBg6Click()
    {
        // Needs Item4 chosen, the hammer assembled and the box not yet broken. The open overlay is
        // kept on the GameManager. The Handle is spawned directly because the BoxBg6 zoom is
        // already open, and zoomStartClick only spawns it when that zoom opens.
        if (gameManagerObj.bItem4ChoiceFlg && bHammerFlg && !gameManagerObj.bBoxBg6ClashFlg)
        {
            gameManagerObj.bBoxBg6ClashFlg = true;
            gameManagerObj.goZmBoxBg6Open = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View6/ZmBoxBg6Open", gameManagerObj.goPanelZoom.transform);

            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(49, "Common");

            goHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
            "Prefabs/GameSecne/View6/Handle", gameManagerObj.goPanelZoom.transform);

            //SE再生
            AudioManager.instance._SE_Play("Break", false);
        }
        else
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(48, "Common");
        }
    }

    /// <summary>
    /// 水車をクリック
    /// </summary>
    public void suisyaClick()
    {
        gameManagerObj.baseSuisyaClick();
    }

    public void panelBg6LockClick(string actType)
    {
        gameManagerObj.basePanelBg6LockClick(actType);

        // If the wheel is already turning, opening the panel restarts the handle spin: -720
        // degrees every 3 seconds, looping and linear, which is 240 degrees per second, the same
        // as in handleOnPanelClick.
        if (gameManagerObj.bSuiyaMoveFlg && actType =="Open")
        {
            AudioManager.instance._SE_Play("Bucket", false);
            iTween.RotateTo(
                gameManagerObj.goHandleOnPanel, iTween.Hash("z", -720f, "time",
                3f, "looptype", iTween.LoopType.loop, "isLocal", true, "easeType", "linear"));
        }
    }

    public void handleHoleClick()
    {
        // Nothing happens once the wheel is turning, while the panel is closed, or after the
        // handle has been set.
        if (gameManagerObj.bSuiyaMoveFlg)
        {
            return;
        }

        if (!gameManagerObj.bSuisyaPanelOpenFlg || gameManagerObj.bHandleSetFlg)
        {
            return;
        }
        

        // With Item5 chosen, the item is consumed and HandleOnPanel is spawned in the zoom panel.
        // It is stored on the GameManager so the rotation tweens can target it.
        if (gameManagerObj.bItem5ChoiceFlg)
        {
            gameManagerObj.bHandleSetFlg = true;
            gameManagerObj.costItemIcon(
                gameManagerObj.item5IconObj,
                gameManagerObj.item5IconGbm);

            gameManagerObj.bItem5ChoiceFlg = false;
            Destroy(gameManagerObj.item5IconObj);
            gameManagerObj.item5IconObj = null;

            gameManagerObj.bItem5ChoiceFlg = false;
            gameManagerObj.goHandleOnPanel = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View6/HandleOnPanel", gameManagerObj.goPanelZoom.transform,
                new Vector3(1f, 1f, 1f), new Vector3(0, -65f, 0f));

            //トーク処理
            //引数1：表示させたいコメントのインデックス
            //引数2：トーク開始時の種類指定
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(53, "Common");

            //SE再生
            AudioManager.instance._SE_Play("ItemGet", false);
        }
        else
        {
            //SE再生
            AudioManager.instance._SE_Play("Button", false);
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo(52, "Common");
        }
    }

    /// <summary>
    /// 水車の取っ手をタッチ
    /// </summary>
    public IEnumerator handleOnPanelClick()
    {
        // Runs only once: bSuiyaMoveFlg is set first, so later clicks skip everything, and it also
        // unlocks the Item6 zoom.
        if (gameManagerObj.bSuiyaMoveFlg == false)
        {
            gameManagerObj.bSuiyaMoveFlg = true;
            gameManagerObj.bMoveOKFlg = false;
            AudioManager.instance._SE_Play("Bucket", false);

            iTween.RotateTo(
                gameManagerObj.goHandleOnPanel, iTween.Hash("z", -720f, "time",
                3f, "looptype", iTween.LoopType.loop, "isLocal", true, "easeType", "linear"));
            yield return new WaitForSeconds(1.5f);

            // bMoveOKFlg is briefly set true because zoomEndClick returns early while it is false,
            // and it is cleared again right after the PanelBg6 zoom closes.
            gameManagerObj.bMoveOKFlg = true;

            zoomArr = new string[] { "1", "PanelBg6" };
            zoomEndClick(zoomArr);

            gameManagerObj.bMoveOKFlg = false;

            yield return new WaitForSeconds(1f);

            // Water1 appears and the BGM switches to the Water entry one second after the zoom
            // closes.
            gameManagerObj.goWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                "Prefabs/GameSecne/View6/Water1",
                gameManagerObj.goUIPanel.transform);

           

            //SE再生
            //引数1：再生するSEファイル名
            //引数2：ループさせるかどうか
            AudioManager.instance._BGM_SetData("Water", false, 1f, true);
            AudioManager.instance._BGM_Play("Water");

            yield return new WaitForSeconds(1f);

            // The wheel and its box are found by name under the View5 instance in goPanelView1.
            // The wheel spins 1350 degrees per 15 s loop, which is 90 degrees per second or 3.75
            // turns per loop.
            gameManagerObj.goSuisya = gameManagerObj.goPanelView1.transform.FindChild("Suisya").gameObject;
            goBoxOnSuisya = gameManagerObj.goSuisya.transform.FindChild("Box").gameObject;
            iTween.RotateTo(
                gameManagerObj.goSuisya, iTween.Hash("z", 1350f, "time",
                15f, "looptype", iTween.LoopType.loop, "isLocal", true, "easeType", "linear"));

            gameManagerObj.goWater2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
            "Prefabs/GameSecne/View6/Water2",
            gameManagerObj.goUIPanel.transform);

            //SE再生
            AudioManager.instance._BGM_SetData("Suisya", false, 1f, true);
            AudioManager.instance._BGM_Play("Suisya");

            // Input is unlocked after about 3.5 seconds in total (1.5 + 1 + 1), apart from the
            // moment around zoomEndClick.
            gameManagerObj.bMoveOKFlg = true;
        }
    }

    /// <summary>
    /// サブ変数使用終わったらDestroyしておく。
    /// Hierarchyビューにサブ変数が残ってしまうとゴールの画面へ行っても
    /// ClickEvent自体は反応しています。
    /// </summary>
    public void allObjDestroy()
    {
        // Only the Item2 pickup is handled here.
        if (goBar)
        {
            Destroy(goBar);
            goBar = null;
        }
    }

	/// <summary>
	/// homeMove and roomSelectMove both destroy the stage objects before starting the matching base
	/// coroutine on the GameManager.
	/// </summary>
	public void homeMove()
	{
        allObjDestroy();
		gameManagerObj.StartCoroutine("baseHomeMove");
	}
	
	public void roomSelectMove()
	{
        allObjDestroy();
		gameManagerObj.StartCoroutine("baseRoomSelectMove");
	}
}
