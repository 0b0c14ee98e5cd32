/*
 * Runs stage 2 of a point-and-click puzzle by adding stage-specific steps on top of the
 * GameManager component on the same GameObject, which does the shared work through its base*
 * methods. Awake and Start set up the stage number, starting view, flags, music and first
 * dialogue. After that, button handlers called by name through GameButtonManager fields
 * (functionName, strArgument, intArgument) move state forward. The main chain: the rope bucket at
 * the well raises iBaketsuRopeStep from 0 to 3 and sets bBaketsuWaterFlg. Once the lamp is lit,
 * that water can be poured into the pot, which changes what the Pot zoom shows. Prefabs created
 * here go under goUIPanel or goPanelZoom and are kept in go* fields; they are destroyed and set to
 * null when the view or zoom changes, so each field holds at most one live instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyLibrary;
public class Stage2 : MonoBehaviour {
	//----- 共通処理のオブジェクト ----------
	private GameObject masterObj;
	private GameManager gameManagerObj;
	//----- 共通処理のオブジェクト　ここまで ----------

	private string strLockWord = "8012";//ビンの数
	/// <summary>
	/// Nine characters of 0 or 1, compared in inputLockPanelColor with the nine toggle buttons'
	/// states joined in button order.
	/// </summary>
	private string secretWordShelf = "011100011";//本棚を動かす際の鍵
	/// <summary>
	/// Private and only read in this class, so it stays true; it gates the first well step and
	/// whether baketsuViewChange recreates the rope overlay.
	/// </summary>
	private bool bBaketsuRopeFlg = true;//縄がまだ試していないならtrue

	GameObject goIbara;
	GameObject goPenchi;
	GameObject goLever;
	GameObject goLump;

	GameObject goBin;
	GameObject goBinCover;
	UISprite uisBinCover;
	GameButtonManager gbmBinCover;
	GameObject goBinMemo;
	GameObject goBin2;

	GameObject goBaketsu;
	GameObject goPotWater;
	GameObject goPotWater2;
	GameObject goPotWater3;
	GameObject goZmBaketsuRope;
	GameObject goBaketsuRopeOnView;
	UISprite uisBaketsuRopeOnView;
	GameObject goZmBaketsuWater;
	GameObject goZmKinomiMemo;
	GameObject goBoxWell;
	GameObject goBox1Screw;
	GameObject goZmDriver;
	GameObject goZmBoxOpen;
	GameObject goStage1Key;
	GameObject goCarrot;

	/// <summary>
	/// Flipped by baketsuViewChange to choose between the close-up and the normal bucket image;
	/// zoomEndClick for Item1 and zmObjAllNoneActive reset it.
	/// </summary>
	bool bBaketsuOverViewFlg = false;//桶アップ画面ならtrue
	/// <summary>
	/// Set by the first wellClick step; footerViewChangeClick reads it to rebuild the rope overlay
	/// when view 2 is entered again.
	/// </summary>
	bool bBaketsuRopeSetFlg = false;//桶に縄をセットしたらtrue
	/// <summary>
	/// Set when the well reaches step 3; makes the bucket zooms show water and is required by
	/// potClick.
	/// </summary>
	bool bBaketsuWaterFlg = false;//桶に水ありならtrue
	
	/// <summary>
	/// This class's own flag, separate from gameManagerObj.bDriverSetFlg; only the ShelfUnder zoom
	/// reads it.
	/// </summary>
	bool bDriverSetFlg = false;
	bool bBoxOpenFlg = false;//箱を開けたらtrue
	bool bRabbitTalkFlg = false;
	bool bIbaraCutFlg = false;
	/// <summary>
	/// Decides whether the next binClick that does not ask to open picks up the memo or closes the
	/// cover.
	/// </summary>
	bool bBinOpenFlg = false;//ビンのフタが開いている状態ならtrue
	bool bPanelCorrectFlg = false;
	/// <summary>
	/// Advanced only by wellClick: 0 → 1 when the rope bucket is used, then 2 and 3 on the next two
	/// well clicks. Steps 2 and 3 also choose the overlay sprite when view 2 is rebuilt.
	/// </summary>
	int iBaketsuRopeStep = 0;//桶の縄のセットの状況。最初は0『ビビン』で１『ズキン』で２ 井戸で３
	/// <summary>
	/// Assigned in the Unity inspector; baketsuViewChange reads its UIAtlas for the close-up bucket
	/// sprite, so it must be set before that zoom is toggled.
	/// </summary>
	public GameObject goItem1NewAtlasPrefab;
	UIAtlas newItem1Atlas;
	/// <summary>
	/// Each zoom helper call assigns a fresh array, so the contents of an earlier call are never
	/// reused.
	/// </summary>
	string[] zoomArr;
	
	int potWaterStep = 0;
	/// <summary>
	/// Set once by potClick; after that the Pot zoom shows the water and the filled bin prefab.
	/// </summary>
	bool bWaterInFlg = false;




	/// <summary>
	/// Awake runs before any Start, so the stage number and starting view below are already set
	/// when Start calls baseStart.
	/// </summary>
	void Awake (){
		// Both the root object and the GameManager are cached here; every later handler goes
		// through gameManagerObj, so a missing GameManager on this GameObject would fail on the
		// next line.
		masterObj = this.gameObject.transform.root.gameObject;
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		gameManagerObj.baseAwake();
		
		
		GameinfoScript.challengeStageNum = 2;
		gameManagerObj.iChalengeStage = 2;
		
		gameManagerObj.iViewNum = 3;
		gameManagerObj.panelViewNumber = 1;
	}
	// Use this for initialization
	void Start (){
		// The hint paging and the three GameManager flags below are set after baseStart, so the
		// values written here are the ones in force once Start finishes.
		gameManagerObj.baseStart();

		gameManagerObj.iHintMaxPage = 3;
		gameManagerObj.iHintStartIndex = 5;

		gameManagerObj.keyFlg = true;
		// This sets the GameManager's flag, which driverHandClick reads. The ShelfUnder zoom reads
		// this class's own bDriverSetFlg instead, which stays false here.
		gameManagerObj.bDriverSetFlg = true;
		gameManagerObj.bShelfUnderLeftFlg = true;

		//クリアフラグ
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;

		//BGM再生
		AudioManager.instance._BGM_SetData("Game1", false,1f,true);
		AudioManager.instance._BGM_Play("Game1");
		
		
		
		//セリフ
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		
		// The player starts holding the rope bucket. itemGet skips the pickup sound for Item1, so
		// nothing plays at stage start.
		itemGet("Item1");
		
		// The footer arrows carry these view numbers into the view change: left goes to view 3 and
		// right goes to view 2.
		gameManagerObj.gbmFooterBtnLeft.intArgument = 3;
		gameManagerObj.gbmFooterBtnRight.intArgument = 2;

		//----- 操作部分のパネル初期化
		gameManagerObj.goPanelView1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1", gameManagerObj.goUIPanel.transform);     

	}

	void Update () {
	}

	//移動ボタン
	void footerViewChangeClick(int paramViewNumber){//０ホーム　１．園庭 ２．井戸　３．プランター
		
		// Ignored while bMoveOKFlg is false, which the timed sequences in this class use to block
		// input. The rope overlay is always destroyed first and rebuilt only for view 2, so no
		// view ever keeps a stale copy.
		if(!gameManagerObj.bMoveOKFlg) return;

		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		
		if(goBaketsuRopeOnView){
			Destroy(goBaketsuRopeOnView);
			goBaketsuRopeOnView = null;
		}

		// View 1: removes objects shared with views 2 and 7, and the bucket prefab that only view
		// 3 creates.
		if(paramViewNumber == 1)//前の画面に移動した時の判定
		{
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view7CommonObjDestroy();
			if(goBaketsu)
			{
				Destroy(goBaketsu);
				goBaketsu = null;
			}
		}
		else if(paramViewNumber == 2)
		{
			
			// Rebuilt only after the rope is attached and before the water bucket is taken. The
			// prefab's own sprite is kept at step 1. Step 2 switches to rope2, and step 3 switches
			// to rope3 and sets the water flag again.
			if(bBaketsuRopeSetFlg && gameManagerObj.item6GetFlg == false)//取ってしまったらnullのはずなので
			{
				goBaketsuRopeOnView = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/BaketsuRope", gameManagerObj.goUIPanel.transform);
				uisBaketsuRopeOnView = (UISprite)(goBaketsuRopeOnView.GetComponent("UISprite"));
				if(iBaketsuRopeStep == 2)
				{
					uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope2";
				}
				else if(iBaketsuRopeStep == 3)
				{
					uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope3";
					bBaketsuWaterFlg = true;
				}
			}
			gameManagerObj.view1CommonObjDestroy();
			gameManagerObj.view3CommonObjDestroy();
			if(goBaketsu)
			{
				Destroy(goBaketsu);
				goBaketsu = null;
			}
		}
		else if(paramViewNumber == 3)
		{
			// View 3 shows the bucket prop only while Item1 is not owned; Start grants Item1
			// through itemGet.
			if(!gameManagerObj.item1GetFlg)
			{
				goBaketsu = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/Baketsu", gameManagerObj.goUIPanel.transform);
			}
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view4CommonObjDestroy();

		}


		// Unloads assets whose prefabs were just destroyed, so switching views does not pile up
		// memory.
		Resources.UnloadUnusedAssets();
	}

	//----- ２Ｄ用背景クリック
	public void doorMove(int moveNo){
		// Public entry point for background buttons; it follows the same path and the same
		// bMoveOKFlg guard as the footer arrows.
		footerViewChangeClick(moveNo);
	}
	void doorClick(){
		gameManagerObj.baseDoorClick();

	}
	//----- アイテム----------------------------
	public void itemGet (string itemType){
		switch(itemType)
		{	
		case "Item1":
			if(!gameManagerObj.item1GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_baketsuRope";
				
			}else
				return;
			break;
		case "Item2":
			if(!gameManagerObj.item2GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Lever";
				Destroy(goLever);
				goLever = null;
				// Only this pickup and items 5, 6 and 8 unload assets here, because those pickups
				// destroy textured prefabs.
				Resources.UnloadUnusedAssets();
			}else
				return;
			break;
		case "Item3":
			if(!gameManagerObj.item3GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Penchi";
				Destroy(goPenchi);
				goPenchi = null;
				
			}else
				return;
			break;
		case "Item4":
			if(!gameManagerObj.item4GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Lamp";
				
				Destroy(goLump);
				goLump = null;
				
			}else
				return;
			break;
		case "Item5":
			if(!gameManagerObj.item5GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Bin_Memo";

				// Taking the bin clears every overlay that the Pot and Item5 zooms may have added.
				if(goBinCover)
				{
					Destroy(goBinCover);
					goBinCover = null;
				}
				if(goBinMemo)
				{
					Destroy(goBinMemo);
					goBinMemo = null;
				}
				if(goPotWater3)
				{
					Destroy(goPotWater3);
					goPotWater3 = null;
				}
				Resources.UnloadUnusedAssets();
				
			}else
				return;
			break;
		case "Item6":
			if(!gameManagerObj.item6GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_baketsuWater";
				
				// Taking the water bucket removes the well overlay and both bucket close-up layers
				// at once.
				Destroy(goBaketsuRopeOnView);
				goBaketsuRopeOnView = null;
				Destroy(goZmBaketsuWater);
				goZmBaketsuWater = null;
				Destroy(goZmBaketsuRope);
				goZmBaketsuRope = null;
				Resources.UnloadUnusedAssets();
				
			}else
				return;
			break;
		case "Item7":
			if(!gameManagerObj.item7GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Harigane";
				
			}else
				return;
			break;
		case "Item8":
			if(!gameManagerObj.item8GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Memo";
				
				// Taking the memo out of the bin changes the bin's inventory icon to the emptied
				// bin sprite.
				gameManagerObj.uisItem5Icon.spriteName = "Iconitem_Bin2";
				Resources.UnloadUnusedAssets();
			}
			else
				return;
			break;
		}
		// Runs only for items that were newly taken, since every already-owned case returns above.
		gameManagerObj.baseItemGet(itemType ,gameManagerObj.iconSpriteName);
		if(itemType == "Item2")
		{
			zoomArr = new string[]{"1","Kirikabu"};
			zoomStartClick(zoomArr);
		}else if(itemType == "Item3")
		{
			zoomArr = new string[]{"1","Barrel"};
			zoomStartClick(zoomArr);
			// The zoom is opened first and then the barrel is opened inside it, so the barrel view
			// shows the opened state; barrelClick adds the pliers only if item 3 is still not
			// owned.
			barrelClick("Open");
		}else if(itemType == "Item4")
		{
			zoomArr = new string[]{"1","ShelfUpper"};
			zoomStartClick(zoomArr);
			// Place 2 "Open" opens the upper shelf inside the zoom that was just started, so the
			// player sees where the lamp was.
			zoomArr = new string[]{"2","Open"};
			shelfUpperClick(zoomArr);
		}else if(itemType == "Item5")
		{
			zoomArr = new string[]{"1","Pot"};
			zoomStartClick(zoomArr);
		}else if(itemType == "Item7")
		{
			zoomArr = new string[]{"1","ShelfUpper"};
			zoomStartClick(zoomArr);
		}

		//----- 効果音
		if(itemType != "Item1")
		{
			AudioManager.instance._SE_StopALL(false);
			AudioManager.instance._SE_Play("ItemGet",false);
		}


	}
	//アイテム選択処理
	void itemChoiceOn(string[] argumentArr){
		// Item selection is fully handled by GameManager; this wrapper exists so buttons can
		// target it by name on this component.
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}

//--------ズーム


	


	






	public void zoomStartClick(string[] argumentArr){
		// argumentArr[0] is the zoom panel number, parsed with int.Parse, which throws if it is
		// not numeric; argumentArr[1] is the zoom type. All earlier zoom prefabs are cleared
		// before the base zoom opens. Each item case points the dialogue footer button at
		// zoomEndClick with the same type and panel number, so closing the dialogue closes this
		// zoom.
		if(!gameManagerObj.bMoveOKFlg) return;
		int iZoomPanelNo = int.Parse(argumentArr[0]);
		string strZoomType= argumentArr[1];	
		// Clearing must happen before new prefabs are created; otherwise overlays from the
		// previous zoom would stay on top of this one.
		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(strZoomType,iZoomPanelNo);
		switch(strZoomType){
		case "Item1":
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(2,"Item");
			
			goZmBaketsuRope = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope", gameManagerObj.goUIPanel.transform);
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem1Img.spriteName = "item_baketsu";
			// The item image becomes a button that calls baketsuViewChange(1); intArgument 1 marks
			// the bucket as not yet owned.
			gameManagerObj.gbmZmItem1.functionName = "baketsuViewChange";
			gameManagerObj.gbmZmItem1.intArgument = 1;
			gameManagerObj.gbmZmItem1.strArgument = string.Empty;
			
			break;
		case "Item2":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(14,"Item");
			
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem2Img.spriteName = "item_Lever";
			
			break;
		case "Item3":
		
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(11,"Item");
			
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem3Img.spriteName = "item_Penchi";
			
			break;
		case "Item4":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(13,"Item");
			

			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem4Img.spriteName = "item_Lamp";
			
			
			break;
		case "Item5":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(15,"Item");
			// The bin's image opens and closes the cover only once the bin is owned; "Open" is its
			// starting action.
			if(gameManagerObj.item5GetFlg)
			{
				gameManagerObj.gbmZmItem5.functionName = "binClick";
				gameManagerObj.gbmZmItem5.strArgument = "Open" ;
				gameManagerObj.gbmZmItem5.intArgument = 0 ;
			}
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem5Img.spriteName = "item_Bin";
			
			// The memo shows inside the bin until Item8 is taken from it.
			if(!gameManagerObj.item8GetFlg)
			{
				goBinMemo = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/BinMemo", gameManagerObj.goUIPanel.transform);
			}
			goBinCover = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/BinCover", gameManagerObj.goUIPanel.transform);
			// Both component references are kept for binClick, which changes the cover sprite and
			// button argument through them, so binClick depends on this zoom having run.
			uisBinCover = (UISprite)(goBinCover.GetComponent("UISprite"));
			gbmBinCover = (GameButtonManager)(goBinCover.GetComponent("GameButtonManager"));
			break;
		case "Item6":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(3,"Item");
			
			
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem6Img.spriteName = "item_baketsu";
			
			goZmBaketsuRope = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope", gameManagerObj.goUIPanel.transform);
			// The close-up toggle is wired only after the water bucket is owned, using 6 to tell
			// it apart from the Item1 case.
			if(gameManagerObj.item6GetFlg)
			{
				gameManagerObj.gbmZmItem6.functionName = "baketsuViewChange";
				gameManagerObj.gbmZmItem6.intArgument = 6;
				gameManagerObj.gbmZmItem6.strArgument = string.Empty;
			}
			if(bBaketsuWaterFlg)
			{
				// The water layer appears only once the well has reached step 3.
				goZmBaketsuWater = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater", gameManagerObj.goUIPanel.transform);
			}
			break;
		case "Item7":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(12,"Item");
			
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem7Img.spriteName = "item_Harigane";
			
			break;
		case "Item8":
			
			
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16,"Item");
			
			
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
			gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
			gameManagerObj.uisZmItem8Img.spriteName = "item_Memo";
			
			break;
		case "Signboard":
			break;
		case "ShelfUnder":
			if(bDriverSetFlg)
			{
				goZmDriver = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmDriver", gameManagerObj.goUIPanel.transform);
			}
			break;
		case "Kirikabu":
			if(!gameManagerObj.item2GetFlg)
			{
				goLever = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Lever", gameManagerObj.goUIPanel.transform);
			}
			break;
		case "Pot":
			// Nothing is added until the lamp is lit. Without water, only ZmPotBin shows. With
			// water and the bin not taken, ZmPotBin2 replaces it. With water and the bin taken, no
			// bin shows. In both water cases the PotWater3 layer is added.
			if(gameManagerObj.bLumpOnFlg)
			{
				goBin = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPotBin", gameManagerObj.goPanelZoom.transform);
				if(bWaterInFlg)
				{
					if(!gameManagerObj.item5GetFlg)
					{
						Destroy(goBin);
						goBin = null;
						goBin 
							= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPotBin2", gameManagerObj.goPanelZoom.transform);
					}else
					{
						Destroy(goBin);
						goBin = null;
					}
					goPotWater3 
						= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/PotWater3", gameManagerObj.goPanelZoom.transform);
				}
			}
			break;
		}
		Resources.UnloadUnusedAssets();
	}

	void zoomEndClick(string[] argumentArr)
	{
		if(!gameManagerObj.bMoveOKFlg) return;
		// Same argument layout as zoomStartClick. For items 2 to 5, closing the item zoom while
		// that item is still not owned goes back to the zoom of the place where it lies.
		int iZoomPanelNo = int.Parse(argumentArr[0]);
		string strZoomType= argumentArr[1];	
		gameManagerObj.baseZoomEndClick(strZoomType,iZoomPanelNo);
		switch(strZoomType){
		case "Item1":
			
			if(goZmBaketsuRope)
			{
				Destroy(goZmBaketsuRope);
				goZmBaketsuRope = null;
			}
			// Closing the rope bucket zoom also leaves the close-up state, so the next open starts
			// with the normal image.
			bBaketsuOverViewFlg = false;

			
			break;
		case "Item2":
			
			
			if(!gameManagerObj.item2GetFlg)
			{
				zoomArr = new string[]{"1","Kirikabu"};
				zoomStartClick(zoomArr);
			}
			
			break;
		case "Item3":
		
			
			if(!gameManagerObj.item3GetFlg)
			{
				zoomArr = new string[]{"1","Barrel"};
				zoomStartClick(zoomArr);
				barrelClick("Open");
			}	
			break;
		case "Item4":
			
			if(!gameManagerObj.item4GetFlg)
			{
				zoomArr = new string[]{"1","ShelfUpper"};
				zoomStartClick(zoomArr);
				zoomArr = new string[]{"2","Open"};
				shelfUpperClick(zoomArr);
			}
			break;
		case "Item5":
			if(goBinCover)
			{
				Destroy(goBinCover);
				goBinCover = null;
			}
			if(goBinMemo)
			{
				Destroy(goBinMemo);
				goBinMemo = null;
			}
			// The cover is destroyed, so the bin counts as closed for the next binClick.
			bBinOpenFlg = false;
			if(!gameManagerObj.item5GetFlg)
			{
				zoomArr = new string[]{"1","Pot"};
				zoomStartClick(zoomArr);
			}
			break;
		case "Item6":
			if(goZmBaketsuWater)
			{
				Destroy(goZmBaketsuWater);
				goZmBaketsuWater = null;
			}
			
			if(goZmBaketsuRope)
			{
				Destroy(goZmBaketsuRope);
				goZmBaketsuRope = null;
			}
			break;
		case "ShelfUpper":
			
			if(goLump)
			{
				Destroy(goLump);
				goLump = null;
			}
			break;
		case "ShelfUnder":
			if(goZmDriver)
			{
				Destroy(goZmDriver);
				goZmDriver = null;
			}
			if(goCarrot)
			{
				Destroy(goCarrot);
				goCarrot = null;
			}
			break;
		case "Pot":
			
			if(goBin)
			{
				Destroy(goBin);
				goBin = null;
			}
			if(goPotWater3)
			{
				Destroy(goPotWater3);
				goPotWater3 = null;
			}
			break;
		case "Kinomi":
			if(goZmKinomiMemo)
			{
				Destroy(goZmKinomiMemo);
				goZmKinomiMemo = null;
			}
			break;
		case "Kirikabu":
			
			if(goLever)
			{
				Destroy(goLever);
				goLever = null;
			}
			
			break;
		case "Barrel":
			
			if(goPenchi)
			{
				Destroy(goPenchi);
				goPenchi = null;
			}
			break;
		case "BarrelLock":
			// Closing the barrel's lock panel returns to the barrel zoom, not to the room view.
			zoomArr = new string[]{"1","Barrel"};
			zoomStartClick(zoomArr);
			break;
		}
		Resources.UnloadUnusedAssets();
	}
	
	
	/// <summary>
	/// Destroys every zoom-level prefab this class tracks and resets the two zoom toggles. The
	/// view-level goBaketsu and goBaketsuRopeOnView are left alone; footerViewChangeClick and
	/// allObjDestroy handle those.
	/// </summary>
	void zmObjAllNoneActive(){
		gameManagerObj.baseZmObjAllNoneActive();

		if(goPenchi)
		{
			Destroy(goPenchi);
			goPenchi = null;
		}
		
		if(goZmBaketsuRope)
		{
			Destroy(goZmBaketsuRope);
			goZmBaketsuRope = null;
		}
		if(goZmBaketsuWater)
		{
			Destroy(goZmBaketsuWater);
			goZmBaketsuWater = null;
		}
		
		if(goBoxWell)
		{
			Destroy(goBoxWell);
			goBoxWell = null;
		}
		if(goZmDriver)
		{
			Destroy(goZmDriver);
			goZmDriver = null;
		}
		if(goBox1Screw)
		{
			Destroy(goBox1Screw);
			goBox1Screw = null;
		}
		
		if(goStage1Key)
		{
			Destroy(goStage1Key);
			goStage1Key = null;
		}
		if(goZmBoxOpen)
		{
			Destroy(goZmBoxOpen);
			goZmBoxOpen = null;
		}
		if(goLump)
		{
			Destroy(goLump);
			goLump = null;
		}
		if(goBin)
		{
			Destroy(goBin);
			goBin = null;
		}
		if(goBinCover)
		{
			Destroy(goBinCover);
			goBinCover = null;
		}
		if(goBinMemo)
		{
			Destroy(goBinMemo);
			goBinMemo = null;
		}
		if(goZmKinomiMemo)
		{
			Destroy(goZmKinomiMemo);
			goZmKinomiMemo = null;
		}
		if(goLever)
		{
			Destroy(goLever);
			goLever = null;
		}
		if(goPotWater3)
		{
			Destroy(goPotWater3);
			goPotWater3 = null;
		}
		bBaketsuOverViewFlg = false;
		bBinOpenFlg = false;
	}
	
	
	
	
	void inputLockPanel(string[] argumentArr){
		// Once the barrel lock is released, digit input is ignored.
		if(gameManagerObj.bBarrelLockReleaseFlg) return;
		
		gameManagerObj.baseInputLockPanel(argumentArr,strLockWord,"NumberBrown");
		
		// The four digits are joined in order; for example, digits 1, 0, 1, 2 give "1012", which
		// is then compared as a string with strLockWord.
		gameManagerObj.strLockText = 
			gameManagerObj.iLockNumber1.ToString()
				+ gameManagerObj.iLockNumber2.ToString()
				+ gameManagerObj.iLockNumber3.ToString()
				+ gameManagerObj.iLockNumber4.ToString();
		if(strLockWord == gameManagerObj.strLockText) //数字が合ってる時だけの処理
		{
			// bBarrelFlg makes the unlock animation and sound happen only once, even if matching
			// digits are entered again.
			if(!gameManagerObj.bBarrelFlg)
			{
				gameManagerObj.StartCoroutine("changeLockPanel");
				AudioManager.instance._SE_Play ("KeyOpen",false);
				gameManagerObj.bBarrelFlg = true;
			}
		}
	}

	#region inputLockPanelColor
	/// <summary>
	/// A coroutine so the white fade can wait between steps; it is stopped with yield break once
	/// the panel is open. Each of the nine buttons has a counter that toggles with maxNum 1.
	/// Starting from 0, one press gives 1 and the red sprite; a second press goes to 2, which is
	/// above maxNum, so it resets to 0 and the sprite is cleared.
	/// </summary>
	IEnumerator inputLockPanelColor(string[] argumentArr){
	

		if(gameManagerObj.bLockPanelOpenFlg) yield break;//数字が合ってたらもう動かない
		int maxNum = 1;
		int btnNo = int.Parse(argumentArr[0]);
		string btnType = argumentArr[1];

		AudioManager.instance._SE_Play ("SafeButton",false);
		switch(btnNo){
		case 1:
			gameManagerObj.iLockNumberColor1++;
			if(gameManagerObj.iLockNumberColor1 > maxNum)
			{
				gameManagerObj.iLockNumberColor1 = 0;
				gameManagerObj.uisZmGatePanelButton1.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton1.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 2:
			gameManagerObj.iLockNumberColor2++;
			if(gameManagerObj.iLockNumberColor2 > maxNum)
			{
				gameManagerObj.iLockNumberColor2 = 0;
				gameManagerObj.uisZmGatePanelButton2.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton2.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 3:
			gameManagerObj.iLockNumberColor3++;
			if(gameManagerObj.iLockNumberColor3 > maxNum)
			{
				gameManagerObj.iLockNumberColor3 = 0;
				gameManagerObj.uisZmGatePanelButton3.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton3.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 4:
			gameManagerObj.iLockNumberColor4++;
			if(gameManagerObj.iLockNumberColor4 > maxNum)
			{
				gameManagerObj.iLockNumberColor4 = 0;
				gameManagerObj.uisZmGatePanelButton4.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton4.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 5:
			gameManagerObj.iLockNumberColor5++;
			if(gameManagerObj.iLockNumberColor5 > maxNum)
			{
				gameManagerObj.iLockNumberColor5 = 0;
				gameManagerObj.uisZmGatePanelButton5.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton5.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 6:
			gameManagerObj.iLockNumberColor6++;
			if(gameManagerObj.iLockNumberColor6 > maxNum)
			{
				gameManagerObj.iLockNumberColor6 = 0;
				gameManagerObj.uisZmGatePanelButton6.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton6.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 7:
			gameManagerObj.iLockNumberColor7++;
			if(gameManagerObj.iLockNumberColor7 > maxNum)
			{
				gameManagerObj.iLockNumberColor7 = 0;
				gameManagerObj.uisZmGatePanelButton7.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton7.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 8:
			gameManagerObj.iLockNumberColor8++;
			if(gameManagerObj.iLockNumberColor8 > maxNum)
			{
				gameManagerObj.iLockNumberColor8 = 0;
				gameManagerObj.uisZmGatePanelButton8.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton8.spriteName = "bg1_ZmWall_Red";
			}
			break;
		case 9:
			gameManagerObj.iLockNumberColor9++;
			if(gameManagerObj.iLockNumberColor9 > maxNum)
			{
				gameManagerObj.iLockNumberColor9 = 0;
				gameManagerObj.uisZmGatePanelButton9.spriteName = string.Empty;
			}else
			{
				gameManagerObj.uisZmGatePanelButton9.spriteName = "bg1_ZmWall_Red";
			}
			break;
		}
		//キーワードに照らし合わせていく

		gameManagerObj.strLockText = 
			gameManagerObj.iLockNumberColor1.ToString()
				+ gameManagerObj.iLockNumberColor2.ToString()
				+ gameManagerObj.iLockNumberColor3.ToString()
				+ gameManagerObj.iLockNumberColor4.ToString()
				+ gameManagerObj.iLockNumberColor5.ToString()
				+ gameManagerObj.iLockNumberColor6.ToString()
				+ gameManagerObj.iLockNumberColor7.ToString()
				+ gameManagerObj.iLockNumberColor8.ToString()
				+ gameManagerObj.iLockNumberColor9.ToString();
		// For example, if only buttons 2, 3 and 4 are red, the string is "011100000", which is
		// compared character by character with secretWordShelf.
		if(secretWordShelf == gameManagerObj.strLockText) //数字が合ってる時だけの処理
		{
			if(!gameManagerObj.bLockPanelOpenFlg)
			{
				AudioManager.instance._SE_Play ("KeyOpen",false);
				// Movement and zoom handlers check bMoveOKFlg, so clearing it blocks them until
				// the fade ends.
				gameManagerObj.bMoveOKFlg = false;
				
				
				float fWaitTime = 0.2f;
				
				//----- 真っ白にするフェード部分
				//真っ白パネル呼び出し
				gameManagerObj.goWhite = MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut", gameManagerObj.goUIPanel.transform);
				UISprite uisWhite = (UISprite)(gameManagerObj.goWhite.GetComponent("UISprite"));
				// A high depth draws the white panel above the lock buttons it covers.
				uisWhite.depth = 3000;
				
				//徐々に白くなるTweenAlpha
				TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.6f);
				// Fades to 0.6 alpha over 0.2 s and waits until it is reached, so the panel swap
				// below happens while it is hidden.
				yield return new WaitForSeconds(fWaitTime);
				
				//白パネル非表示、表示をここでやっても画面は点滅しない。
				gameManagerObj.goPanelBule.SetActive(true);
				gameManagerObj.goZmGatePanelButton1.SetActive(false);
				gameManagerObj.goZmGatePanelButton2.SetActive(false);
				gameManagerObj.goZmGatePanelButton3.SetActive(false);
				gameManagerObj.goZmGatePanelButton4.SetActive(false);
				gameManagerObj.goZmGatePanelButton5.SetActive(false);
				gameManagerObj.goZmGatePanelButton6.SetActive(false);
				gameManagerObj.goZmGatePanelButton7.SetActive(false);
				gameManagerObj.goZmGatePanelButton8.SetActive(false);
				gameManagerObj.goZmGatePanelButton9.SetActive(false);
				
				//徐々に白くなくなるTweenAlpha
				TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0f);
				yield return new WaitForSeconds(fWaitTime);
				gameManagerObj.bMoveOKFlg = true;
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(8,"Common"); //ここでセリフを
				
				UnityEngine.Object.Destroy(gameManagerObj.goWhite);
				gameManagerObj.goWhite = null;
				// Set only after the full fade, and it stops any further toggles at the top of
				// this coroutine.
				gameManagerObj.bLockPanelOpenFlg = true;
				
			}
		}
	}

	#endregion

	public void binClick(string actType){
		// Does nothing until the bin is owned. "Open" lifts the cover. Any other action picks up
		// the memo if the cover is open and Item8 is not owned, and otherwise closes the cover.
		// The cover button and the zoom image button switch their argument together, so the next
		// press does the opposite.
		if(!gameManagerObj.item5GetFlg) return;
		if(actType == "Open")
		{
			AudioManager.instance._SE_Play ("BinOpen",false);
			uisBinCover.spriteName = "item_BinCoverOpen";
			gbmBinCover.strArgument = "Close";
			gameManagerObj.gbmZmItem5.strArgument = "Close" ;
			bBinOpenFlg = true;
		}else if(bBinOpenFlg && !gameManagerObj.item8GetFlg)
		{
			zoomArr = new string[]{"1","Item8"}; 
			zoomStartClick(zoomArr);
		}else
		{
			uisBinCover.spriteName = "item_BinCover";
			gbmBinCover.strArgument = "Open";
			gameManagerObj.gbmZmItem5.strArgument = "Open" ;
			bBinOpenFlg = false;
			
		}
		
	}
	
	public void baketsuViewChange(int itemNo){//1は手に入れる前 6は手に入れた後
		// The first call switches the bucket zoom to the close-up sprite from the extra atlas and
		// swaps the rope and water layers for their close-up versions. The second call closes and
		// reopens the same item zoom to restore the normal image. itemNo 1 means the Item1 zoom;
		// any other value means the Item6 zoom.
		if(!bBaketsuOverViewFlg)
		{
			bBaketsuOverViewFlg = true;
			// This throws if goItem1NewAtlasPrefab is not assigned or has no UIAtlas.
			newItem1Atlas = (UIAtlas)(goItem1NewAtlasPrefab.GetComponent("UIAtlas"));
			if(itemNo == 1)
			{
				gameManagerObj.uisZmItem1Img.atlas = newItem1Atlas;
				gameManagerObj.uisZmItem1Img.spriteName = "item_baketsu2";
			}else{
				
				gameManagerObj.uisZmItem6Img.atlas = newItem1Atlas;
				gameManagerObj.uisZmItem6Img.spriteName = "item_baketsu2";
			}
			if(goZmBaketsuRope)
			{
				Destroy(goZmBaketsuRope);
				goZmBaketsuRope = null;
			}
			if(bBaketsuRopeFlg)
			{
				goZmBaketsuRope = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope2", gameManagerObj.goUIPanel.transform);
			}
			if(goZmBaketsuWater)
			{
				Destroy(goZmBaketsuWater);
				goZmBaketsuWater = null;
			}
			if(bBaketsuWaterFlg)
			{
				goZmBaketsuWater = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater2", gameManagerObj.goUIPanel.transform);
			}
			
			
			
		}else if(bBaketsuOverViewFlg)
		{
			// Cleared before the zoom is restarted; zoomEndClick for Item1 clears it too, and
			// zoomStartClick calls zmObjAllNoneActive, which clears it again.
			bBaketsuOverViewFlg = false;
			if(itemNo == 1)
			{
				zoomArr = new string[]{"1","Item1"};
				zoomEndClick(zoomArr);
				zoomArr = new string[]{"1","Item1"};
				zoomStartClick(zoomArr);
			}else{
				
				zoomArr = new string[]{"1","Item6"};
				zoomEndClick(zoomArr);
				zoomArr = new string[]{"1","Item6"};
				zoomStartClick(zoomArr);
			}
			
			if(goBoxWell)
			{
				Destroy(goBoxWell);
				goBoxWell = null;
			}
			// The restarted zoom has already added a normal rope layer, so the rope and water
			// layers are replaced here once more so they match the two flags.
			if(goZmBaketsuRope)
			{
				Destroy(goZmBaketsuRope);
				goZmBaketsuRope = null;
			}
			if(bBaketsuRopeFlg)
			{
				goZmBaketsuRope = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuRope", gameManagerObj.goUIPanel.transform);
			}
			if(goZmBaketsuWater)
			{
				Destroy(goZmBaketsuWater);
				goZmBaketsuWater = null;
			}
			if(bBaketsuWaterFlg)
			{
				goZmBaketsuWater = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmBaketsuWater", gameManagerObj.goUIPanel.transform);
			}
		}
	}
	
	//木盆の
	public void boxClick(){
		
		// Does nothing until bBoxOpenFlg is true; the goZmBoxOpen check stops a second click from
		// stacking another open-box prefab.
		if(!bBoxOpenFlg) return;
		if(goZmBoxOpen) return;
		goZmBoxOpen = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box1Open", gameManagerObj.goUIPanel.transform);
		
		
		// The key prefab appears only if it is not already showing and Item6 is not owned.
		if( !gameManagerObj.item6GetFlg && !goStage1Key)
		{
			goStage1Key = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Stage1Key", gameManagerObj.goUIPanel.transform);
		}
		
	}
	public void leverHoleClick(){
		// With the lever item selected and no lever placed yet, the lever is used up and the
		// panel's "Lever" child is shown. Without the lever selected, the click only plays a hint
		// line. Once the lever is placed, nothing happens here.
		if(gameManagerObj.bItem2ChoiceFlg && !gameManagerObj.bLeverSetFlg)
		{
			gameManagerObj.costItemIcon( gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm );
			UnityEngine.Object.Destroy(gameManagerObj.item2IconObj);
			gameManagerObj.item2IconObj = null;
			UnityEngine.Object.Destroy(gameManagerObj.goZmItem2);
			gameManagerObj.goZmItem2 = null;
			
			//Lockのパネル画像を表示してOK　レバーを設置
			gameManagerObj.goPanelLever = gameManagerObj.goZmGatePanel.transform.FindChild("Lever").gameObject;
			gameManagerObj.goPanelLever.SetActive(true);
			gameManagerObj.bLeverSetFlg = true;
			
			AudioManager.instance._SE_Play ("ItemGet",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(9,"Common"); //ここでセリフを
		}else if(!gameManagerObj.bLeverSetFlg){
			
			AudioManager.instance._SE_Play ("Button",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(7,"Common"); //ここでセリフを
		}
	}
	public void gateClick(){
		// The gate opens only after leverClick has set bGateOpenFlg, and only while input is
		// allowed; stageClear receives the current panel view number.
		if(gameManagerObj.bGateOpenFlg && gameManagerObj.bMoveOKFlg)//帰る
		{
			//----- 移動の許可を出すフラグ
			AudioManager.instance._SE_Play ("Walk",false);
			gameManagerObj.bStageClearFlg = true;
			gameManagerObj.StartCoroutine("stageClear",gameManagerObj.panelViewNumber);
		}else
		{
			AudioManager.instance._SE_Play ("Button",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(1,"Common"); //ここでセリフを
		}
	}
	
	
	public void gatePanelLockClick(string actType){
		
		
		// With the item 3 tool selected, the chain lock is removed once: its zoom object is
		// destroyed and the view's "Chain" sprite is changed. Otherwise, GameManager handles the
		// click while the panel is still locked, or when the action is "Open".
		if(gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bLockPanelReleaseFlg)
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(6,"Common"); //ここでセリフを
			gameManagerObj.bLockPanelReleaseFlg = true;
			
			AudioManager.instance._SE_Play ("KeyOpen",false);
			//パネル画像を表示してOK  opneが実行される
			Destroy(gameManagerObj.goZmGatePanelLock);
			gameManagerObj.goZmGatePanelLock = null;
			gameManagerObj.goGatePanelLock = gameManagerObj.goPanelView1.transform.FindChild("Chain").gameObject; 
			gameManagerObj.uisGatePanelLock = gameManagerObj.goGatePanelLock.GetComponent<UISprite>();
			gameManagerObj.uisGatePanelLock.spriteName = "bg1_ChainClose";
		}else if(!gameManagerObj.bLockPanelOpenFlg || actType=="Open")
		{
			gameManagerObj.baseGatePanelLockClick(actType);
		}
	}
	
	
	
	public IEnumerator leverClick(){
		// Runs only after the colour panel has been solved and before the gate has opened.
		// Timeline: a 2.5 s pause with the lever on, the zoom closes, a 1.5 s pause, then the
		// background and gate shake for 2.5 s while the gate moves to local y 380 over 3.5 s after
		// a 1 s delay. That move ends 4.5 s later, which matches the final wait.
		if(gameManagerObj.bLockPanelOpenFlg && !gameManagerObj.bGateOpenFlg)
		{
			gameManagerObj.bGateOpenFlg = true;
			gameManagerObj.bMoveOKFlg = false;
			AudioManager.instance._SE_Play ("Gatyan",false);
			gameManagerObj.uisPanelLever = (UISprite)(gameManagerObj.goPanelLever.GetComponent("UISprite") );
			gameManagerObj.uisPanelLever.spriteName = "bg1_ZmWall_LeverON";
			yield return new WaitForSeconds(2.5f);
			
			// Input is allowed for a moment because zoomEndClick returns at once when bMoveOKFlg
			// is false; it is blocked again right after the zoom closes.
			gameManagerObj.bMoveOKFlg = true;
			
			//----- ズームパネルを閉じる処理
			zoomArr = new string[]{"1","GatePanel"}; 
			zoomEndClick(zoomArr);
			
			gameManagerObj.bMoveOKFlg = false;
			yield return new WaitForSeconds(1.5f);
			
			//----- 門を出現
			gameManagerObj.goGate = gameManagerObj.goPanelView1.transform.FindChild("Gate").gameObject; 

			
			//----- 音と振動
			AudioManager.instance._SE_Play ("Gogogo",false);
			iTween.ShakePosition(gameManagerObj.goBg, iTween.Hash("x", 0.01, "time", 2.5f));
			iTween.ShakePosition(gameManagerObj.goGate, iTween.Hash("x", 0.01, "time", 2.5f));
			iTween.MoveTo(gameManagerObj.goGate, iTween.Hash("y",380, "time",  3.5f,"isLocal", true,"easeType", "linear", "delay", 1f));
			
			yield return new WaitForSeconds(4.5f);
			
			//----- 動けるようにして、セリフ再生
			gameManagerObj.bMoveOKFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalking(7); //ここでセリフを
		}else{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(10,"Common"); //ここでセリフを
			AudioManager.instance._SE_Play ("DoorClose",false);
			iTween.ShakePosition(gameManagerObj.goPanelLever, iTween.Hash("y", 0.003));
		}
	}
	public void barrelClick(string actType){
		
		// GameManager handles the barrel first; this class only adds or removes the pliers prefab.
		gameManagerObj.baseBarrelClick(actType);
		
		// The pliers appear only when the barrel opens after its lock has been solved (bBarrelFlg)
		// and only while item 3 is not owned.
		if(actType == "Open" && gameManagerObj.bBarrelFlg)
		{
			if(!gameManagerObj.item3GetFlg)
			{
				goPenchi = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Penchi", gameManagerObj.goUIPanel.transform);
			}
		}else if(actType == "Close" )
		{
			if(goPenchi)
			{
				Destroy(goPenchi);
				goPenchi = null;
			}
		}
	}
	
	public void kinomiClick(){
		
		// With the memo item selected, the berry memo close-up opens only once; any other click
		// goes to GameManager.
		if(gameManagerObj.bItem8ChoiceFlg)
		{
			if(!goZmKinomiMemo)
			{
				AudioManager.instance._SE_Play ("book",false);
				goZmKinomiMemo = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmKinomiMemo", gameManagerObj.goUIPanel.transform);
			}
		}else{
			gameManagerObj.baseKinomiClick();
		}
	}
	public void stoneClick(){
		gameManagerObj.baseStoneClick();
	}
	public void kirikabuClick(){
		AudioManager.instance._SE_Play ("Button",false);
		
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17,"Common"); 
	}
	public void wellClick(){//縄を付ける、次に引き上げの2段階
		
		if(gameManagerObj.bItem1ChoiceFlg  && bBaketsuRopeFlg && iBaketsuRopeStep == 0)
		{
			gameManagerObj.costItemIcon( gameManagerObj.item1IconObj, gameManagerObj.item1IconGbm );
			UnityEngine.Object.Destroy(gameManagerObj.item1IconObj);
			gameManagerObj.item1IconObj = null;
			UnityEngine.Object.Destroy(gameManagerObj.goZmItem1);
			gameManagerObj.goZmItem1 = null;
			goBaketsuRopeOnView = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/BaketsuRope", gameManagerObj.goUIPanel.transform);
			uisBaketsuRopeOnView = (UISprite)(goBaketsuRopeOnView.GetComponent("UISprite"));
			iBaketsuRopeStep ++;
			bBaketsuRopeSetFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16,"Common");
			AudioManager.instance._SE_Play ("ItemGet",false);

		}else if(iBaketsuRopeStep == 1)
		{
			// uisBaketsuRopeOnView was cached at step 0 or by footerViewChangeClick, so this view
			// must have the overlay.
			uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope2";
			iBaketsuRopeStep ++;
			AudioManager.instance._SE_Play ("Bucket",false);
		}else if(iBaketsuRopeStep == 2)
		{
			uisBaketsuRopeOnView.spriteName = "bg2_baketsuRope3";
			iBaketsuRopeStep ++;
			bBaketsuWaterFlg = true;
			AudioManager.instance._SE_Play ("Bucket2",false);
		}else if(iBaketsuRopeStep == 3 &&!gameManagerObj.item6GetFlg )
		{
			//----- 水入りの桶を手に入れよう
			zoomArr = new string[]{"1","Item6"}; 
			zoomStartClick(zoomArr);
			
		}else
		{
			gameManagerObj.baseWellClick();
		}
	}
	
	
	public void wellUpperClick(){
		// The upper part of the well forwards to wellClick from the moment the rope is attached
		// until the water bucket is taken, and at step 0 when the bucket is selected. Otherwise
		// the base handler runs.
		if(iBaketsuRopeStep >= 1 && !gameManagerObj.item6GetFlg)
		{
			wellClick();	
			
		}else if(gameManagerObj.bItem1ChoiceFlg && iBaketsuRopeStep == 0)
		{
			wellClick();	
		}else
		{
			gameManagerObj.baseWellUpperClick();//引数なしで
		}
		
	}
	
	public void doorBg3Click(){
		gameManagerObj.baseDoorBg3Click();
	}
	
	public void hariganeClick(){
		// With the item 3 tool selected, the wire is cut once and its zoom opens. Movement stays
		// blocked and the footer button stays hidden after this method returns.
		if(gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bHariganeReleaseFlg)
		{
			gameManagerObj.bHariganeReleaseFlg = true;
			
			Destroy(gameManagerObj.goHariganeOnView);
			gameManagerObj.goHariganeOnView = null;
			Destroy(gameManagerObj.goHarigane);//ハリガネを消して
			gameManagerObj.goHarigane = null;
			
			zoomArr = new string[]{"1","Item7"}; 
			zoomStartClick(zoomArr);
			
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.goSerifFotterBtn.SetActive(false);
		}else
		{
			// Without the tool, or once the wire is already released, GameManager handles the
			// click and a closing sound plays.
			gameManagerObj.baseHariganeClick();
			AudioManager.instance._SE_Play ("ShelfClose",false);
		}
	}
	public void shelfUpperClick(string[] argumentArr){
		int clickPlace = int.Parse(argumentArr[0]);
		string actType= argumentArr[1];
		// GameManager updates the shelf first. Place 1 while the shelf is not opened plays a hint.
		// Opening place 2 after the wire is released adds the lamp until it is taken. Closing
		// place 2 removes the lamp.
		gameManagerObj.baseShelfUpperClick(actType,clickPlace);
		
		if(clickPlace == 1 && !gameManagerObj.bShelfUpperFlg)
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(27,"Common"); 
		}else if(actType == "Open" && clickPlace == 2 && gameManagerObj.bHariganeReleaseFlg && !gameManagerObj.item4GetFlg)
		{
			goLump = MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View3/LumpShelf",
				gameManagerObj.goUIPanel.transform,
				new UnityEngine.Vector3(1f,1f,1f),
				new UnityEngine.Vector3(31f,0f,0f)
				
				);
			
		}else if(actType == "Close" && clickPlace == 2)
		{
			if(goLump)
			{
				Destroy(goLump);
				goLump = null;
			}		
		}
	}

	public void shelfUnderClick(string[] argumentArr){
		int clickPlace = int.Parse(argumentArr[0]);
		string actType= argumentArr[1];
		// The lower shelf is fully handled by GameManager; goZmDriver and goCarrot are cleared in
		// zoomEndClick and zmObjAllNoneActive instead.
		gameManagerObj.baseShelfUnderClick(actType,clickPlace);
	}
	
	public void lumpClick(){
		// With the lamp selected and not yet lit, the lamp is used up and the lit-lamp zoom prefab
		// replaces the old one. After that, every click goes to GameManager.
		if(!gameManagerObj.bLumpOnFlg && gameManagerObj.bItem4ChoiceFlg)
		{
			
			gameManagerObj.costItemIcon( gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm );
			gameManagerObj.bItem4ChoiceFlg = false;
			UnityEngine.Object.Destroy(gameManagerObj.item4IconObj);
			gameManagerObj.item4IconObj = null;
			UnityEngine.Object.Destroy(gameManagerObj.goZmLump);
			gameManagerObj.goZmLump = null;
			gameManagerObj.goZmLump = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmLumpOn", gameManagerObj.goPanelZoom.transform);
			// The prefab is deactivated, set to alpha 0 and activated again before the 0.5 s
			// fade-in, so it never shows at full opacity first.
			gameManagerObj.goZmLump.SetActive(false);
			UISprite uisZmLump = gameManagerObj.goZmLump.GetComponent<UISprite>();
			uisZmLump.alpha = 0;
			gameManagerObj.goZmLump.SetActive(true);
			TweenAlpha.Begin(gameManagerObj.goZmLump , 0.5f , 1f);
			gameManagerObj.goLumpOnView = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/LumpOnView", gameManagerObj.goPanelZoom.transform);
			// Once the lamp is lit, the Pot zoom starts showing the bin and potClick can accept
			// water.
			gameManagerObj.bLumpOnFlg = true;
			
			
			AudioManager.instance._SE_Play ("ItemGet",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(37,"Common"); 
		}else
		{
			gameManagerObj.baseLumpClick();
		}
	}

	public IEnumerator  potClick(){
		// Pouring needs all four: water in the bucket, the water bucket selected, the lamp lit,
		// and no earlier pour. It adds three water stages 0.7 s apart, swaps in the filled bin,
		// and waits another 0.7 s. Input stays blocked for about 2.1 s.
		float fWaitTime = 0.7f;
		
		//水が入った状態なら
		if(bBaketsuWaterFlg && gameManagerObj.bItem6ChoiceFlg && gameManagerObj.bLumpOnFlg && !bWaterInFlg)
		{
			AudioManager.instance._SE_Play ("Water2",false);
			gameManagerObj.bMoveOKFlg = false;
			bWaterInFlg = true;
			goPotWater = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/PotWater", gameManagerObj.goPanelZoom.transform);
			yield return new WaitForSeconds(fWaitTime);
			
			goPotWater2 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/PotWater2", gameManagerObj.goPanelZoom.transform);
			yield return new WaitForSeconds(fWaitTime);
			
			goPotWater3 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/PotWater3", gameManagerObj.goPanelZoom.transform);
			
			
			// Only the final water layer is kept; the two transition layers and the empty bin are
			// replaced.
			Destroy(goPotWater);
			goPotWater = null;
			Destroy(goPotWater2);
			goPotWater2 = null;
			Destroy(goBin);
			goBin = null;
			goBin = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPotBin2", gameManagerObj.goPanelZoom.transform);
			
			yield return new WaitForSeconds(fWaitTime);//水が入った後の1秒ほどはTrue以外のタッチを無効化が必要
			
			gameManagerObj.bMoveOKFlg = true;
			
		}else if(!gameManagerObj.item5GetFlg)
		{
			gameManagerObj.basePotClick();
		}
	}
	
	public void driverHandClick(){
		// Plays a different line depending on whether item 3 is selected, but only once the
		// GameManager's driver flag is set, which Start does.
		if(gameManagerObj.bDriverSetFlg)
		{
			if(gameManagerObj.bItem3ChoiceFlg)
			{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(32,"Common"); 
				
			}else
			{
				AudioManager.instance._SE_Play ("Button",false);
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30,"Common"); 
			}
		}
	}
	public IEnumerator driverClick(){
		// The same lines as driverHandClick, but gated by bMoveOKFlg instead of the driver flag.
		if(!gameManagerObj.bMoveOKFlg) yield break;
		if(gameManagerObj.bItem3ChoiceFlg)
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(32,"Common"); 
			
		}else
		{
			AudioManager.instance._SE_Play ("Button",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30,"Common"); 
		}
		
	}
	
	void shelfUnderKeyClick(){
	}
	
	public void allObjDestroy(){
		// Removes the view-level props that zmObjAllNoneActive leaves in place; both stage-exit
		// paths call it before handing over to GameManager.
		if(goBaketsuRopeOnView)
		{
			Destroy(goBaketsuRopeOnView);
			goBaketsuRopeOnView = null;
		}
		if(goBaketsu)
		{
			Destroy(goBaketsu);
			goBaketsu = null;
		}
	}
	
	
	
	public void homeMove(){
		allObjDestroy();
		// The exit is started as a coroutine by name on GameManager, so it keeps running on that
		// component.
		gameManagerObj.StartCoroutine("baseHomeMove");
	}
	public void roomSelectMove(){
		allObjDestroy();
		
		gameManagerObj.StartCoroutine("baseRoomSelectMove");
		
	}
}
