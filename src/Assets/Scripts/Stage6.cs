/*
 * Runs one puzzle stage on top of a GameManager component on the same GameObject, which holds most
 * of the shared state, panels and base click handlers. Awake and Start set up that GameManager,
 * mark many earlier puzzle flags as done and build the first view. After that, UI buttons call the
 * handlers here, which read GameManager and item-selection flags, spawn or destroy prefabs and
 * update this stage's own progress flags. The room stays dark until the bookshelf lamp is lit and
 * the breaker bars are solved, in either order; lightingLump then removes the black cover. The
 * fireplace chain goes match, oiled cloth, fire and box, which reveals the key that opens the door
 * toward view 12.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stage6 : MonoBehaviour {
	private GameObject masterObj;
	/// <summary>
	/// Fetched in Awake and used by every handler, so no handler can work before Awake has run.
	/// </summary>
	private GameManager gameManagerObj;
	/// <summary>
	/// Expected code for the drawer lock. inputLockPanel compares the four joined lock digits
	/// against it, and it is also passed as the expected word to both base lock-panel methods.
	/// </summary>
	private string strLockWord = "2152"; 
	private string strLockTextDoor; 
	/// <summary>
	/// Holds the last string built from the four alphabet-dial values in inputLockPanelAlphabet.
	/// </summary>
	private string strLockTextAlphabet; 
	private string secretWordDoor = "435"; 
	/// <summary>
	/// Compared with strLockTextAlphabet. The dial values are joined with ToString and no
	/// separator, so a two-digit value adds two characters, and four values can form a
	/// five-character string.
	/// </summary>
	private string secretWordAlphabet = "70810"; 
	/// <summary>
	/// Black cover over the dark room. Start creates it, and entering view 10 or 11 while unlit
	/// recreates it. Every view change destroys it, and lightingLump fades it out.
	/// </summary>
	private GameObject goBlack; 
	private GameObject goCloth; 
	private GameObject goRenchi; 
	private GameObject goMachi; 
	private GameObject goZmSuisyaWoodBox; 
	private GameObject goZmClothInFirePlace; 
	private GameObject goClothInFirePlace; 
	private GameObject goFire1; 
	private GameObject goFire2; 
	private GameObject goFire3; 
	private GameObject goZmBoxInFirePlace; 
	private GameObject goBoxInFirePlace; 
	private GameObject goZmKeyInFirePlace; 
	private GameObject goKeyInFirePlace; 
	private GameObject goFireView; 
	private GameObject goWolfHand; 
	/// <summary>
	/// Breaker positions that count as solved, written as the four bar values joined in order.
	/// setBarPos counts 0, 1, 2, 3 from 0, so bars clicked 1, 3, 0 and 3 times give "1303". The
	/// second string differs only in the third bar, 2 instead of 0, and barSprite draws both as the
	/// centre lever.
	/// </summary>
	private string srtBarPos1 = "1303"; 
	private string srtBarPos2 = "1323"; 
	private UISprite uisWolfHand; 
	private GameObject goLightingOffLamp; 
	private GameObject goSumi; 
	private GameObject goPaperSumi; 
	private GameObject goOilInCan; 
	private GameObject goBoxOnSuisya; 
	private GameObject goSumiOnPaper; 
	private GameObject goTakigiOnView; 
	/// <summary>
	/// paperClick shows the charcoal on the zoomed paper only while this is false, and then sets
	/// it. Both this initializer and Start set it true.
	/// </summary>
	private bool bSumiUseFlg = true; 
	/// <summary>
	/// Set by useMatch. It is needed, with the match selected, for the firewood check and for
	/// lighting the fire, and it picks the burning sprite in the Item6 zoom.
	/// </summary>
	private bool bMatchFireFlg; 
	/// <summary>
	/// Set when the lit match is used on the fireplace before the cloth is oiled. oilCanClick soaks
	/// the cloth only after this is set.
	/// </summary>
	private bool bFirewoodChkFlg; 
	/// <summary>
	/// The cloth is soaked in oil. This switches the Item1 zoom to the sprite from
	/// goItem1NewAtlasPrefab and allows placing the cloth in the fireplace.
	/// </summary>
	private bool bClothOilFlg; 
	/// <summary>
	/// The cloth is in the fireplace. Lighting the fire needs it, and view 11 redraws the cloth
	/// from it. Both the key appearing and taking the key clear it.
	/// </summary>
	private bool bClothSetFlg; 
	/// <summary>
	/// The fire is burning. It drives the fire view and the looping Fire BGM in view 11, and the
	/// Fire BGM is stopped when moving to view 10. The box can only be placed while it is set.
	/// </summary>
	private bool bFireFlg; 
	/// <summary>
	/// The box is in the burning fireplace. While the key is not taken, each entry into view 11
	/// swaps the fireplace contents for the key.
	/// </summary>
	private bool bBoxSetFlg; 
	/// <summary>
	/// Breaker bar positions 0 to 3. Each starts at 0, advances through setBarPos on every click of
	/// its bar, and is drawn by barSprite.
	/// </summary>
	private int breakerBarNo1; 
	private int breakerBarNo2; 
	private int breakerBarNo3; 
	private int breakerBarNo4; 
	// 画像が個数が多いため、直接差し替えの場合、アプリが落ちるため、新規に差し込む（普段はUnloadUnusedAssetsで解放）
	public GameObject goItem1NewAtlasPrefab;
	/// <summary>
	/// Taken from goItem1NewAtlasPrefab when the oiled cloth is zoomed. The Item1 zoom sprite gets
	/// this atlas before its sprite name is set.
	/// </summary>
	private UIAtlas newItem1Atlas;
	/// <summary>
	/// Scratch array reused for internal calls. For zooms, element 0 is the view number as text and
	/// element 1 the action type; it is also reused as the list of BGM names to stop.
	/// </summary>
	private string[] zoomArr;
	private int potWaterStep = 0; 
	private bool bWaterInFlg = false; 
	
	// Use this for initialization
	void Awake () {
		// 親のゲームオブジェクトを取得
		masterObj = gameObject.transform.root.gameObject;
		// ゲームマネージャーを取得
		gameManagerObj = gameObject.GetComponent<GameManager> ();
		// ゲームマネージャーのAwakeメソッド
		gameManagerObj.baseAwake ();
		// 館と部屋のチェンジ
		GameinfoScript.challengeStageNum = 6;
		// panelViewNumber 10 selects the View10 prefab that Start instantiates, is passed to
		// stageClear in handEffect, and is read by the darkness guard in zoomStartClick.
		gameManagerObj.iChalengeStage = 6;
		gameManagerObj.iViewNum = 11;
		gameManagerObj.panelViewNumber = 10;
	}
	
	// Use this for initialization
	void Start () {
		// パネル上の調整
		gameManagerObj.baseStart ();
		// Set after baseStart, so any value baseStart leaves in these fields is overwritten.
		gameManagerObj.iHintMaxPage = 6;
		gameManagerObj.iHintStartIndex = 23;
		gameManagerObj.gbmFooterBtnRight.intArgument = 11;
		gameManagerObj.goFooterBtnLeft.SetActive (false);
		// Marks this run of GameManager progress flags true before play, so the puzzles they guard
		// count as done in this stage. For example, inputLockPanel returns at once while
		// bPullOutLockOpenFlg is true, and boxClick only returns early when bPostOilFlg is false.
		gameManagerObj.keyFlg = true;
		gameManagerObj.bDriverSetFlg = true;
		gameManagerObj.bGateOpenFlg = true;
		gameManagerObj.bBarrelFlg = true;
		gameManagerObj.bLockPanelOpenFlg = true;
		gameManagerObj.bHariganeReleaseFlg = true;
		gameManagerObj.bLumpOnFlg = true;
		gameManagerObj.bShelfUnderLeftFlg = true;
		gameManagerObj.bColorPanelOKFlg = true;
		gameManagerObj.bLockPanelReleaseFlg = true;
		gameManagerObj.bPostNobSetFlg = true;
		gameManagerObj.bSuiyaMoveFlg = true;
		gameManagerObj.bSuisyaOpenFlg = true;
		gameManagerObj.bHandleSetFlg = true;
		gameManagerObj.bBoxBg6ClashFlg = true;
		gameManagerObj.bPullOutHariganeFlg = true;
		gameManagerObj.bSuisyaWaterFlg = true;
		gameManagerObj.bShelfBg7OpenFlg = true;
		gameManagerObj.bOilCanOpenFlg = true;
		gameManagerObj.bPullOutLockOpenFlg = true;
		gameManagerObj.bPostOilFlg = true;
		gameManagerObj.bLeverSetFlg = true;
		gameManagerObj.bGateOpenFlg = true;
		bSumiUseFlg = true;
		// ゲームの初期化設定
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
		// BGM再生
		AudioManager.instance._BGM_SetData("Game4", false, 1.0f, true);
		AudioManager.instance._BGM_Play("Game4");
		// フッターボタンの調整（ボタンが無いタイプのステージのみ）
		gameManagerObj.setFotterButtonActive ();
		// フッターボタンの効果指定
		gameManagerObj.gbmFooterBtnCenter.intArgument = 8;
		gameManagerObj.gbmFooterBtnLeft.intArgument = 11;
		// 画面を表示する
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View" + gameManagerObj.panelViewNumber.ToString(), gameManagerObj.goUIPanel.transform);
		// 本棚の設置（操作性の安定性のため、本棚をパネルには設置しない）
		gameManagerObj.goBg10Shelf = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/Shelf",gameManagerObj.goUIPanel.transform);
		// 本棚の調整
		gameManagerObj.goBg10ShelfTyotsugai = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/Tyotsugai1", gameManagerObj.goUIPanel.transform);
		// Both shelf screws use the same prefab on the same row, at x -157 and x 41. offScrew
		// destroys them one at a time.
		gameManagerObj.goShelfScrew1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/ShelfScrew",gameManagerObj.goUIPanel.transform, new Vector3 (1, 1, 1), new Vector3 (-157, -273, 0));
		gameManagerObj.goShelfScrew2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/ShelfScrew",gameManagerObj.goUIPanel.transform, new Vector3 (1, 1, 1), new Vector3 (41, -273, 0));
		// 会話会枠開始設定の場合に使用
		gameManagerObj.GCtalkingframemanager.StartTalking (0);
		// 扉の移動の調整
		gameManagerObj.gbmFooterBtnCenter.intArgument = 8;
		// Gives the centre footer button doorMove as its function name and 8 as its argument.
		// doorMove passes that number to footerViewChangeClick as the target view.
		gameManagerObj.gbmFooterBtnCenter.functionName = "doorMove";
		// 黒幕の設置（クリアのタイミングで特殊な表示をするため）
		goBlack = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/BgBack10", gameManagerObj.goUIPanel.transform);
	}
	
	// Update is called once per frame
	void Update () {
	}
	// フッターの矢印ボタンクリック時の処理
	private void footerViewChangeClick(int paramViewNumber) {
		// Ignored while movement is locked, for example during fireApper, handEffect or the
		// lighting sequence, so no view objects are created or destroyed then.
		if (!gameManagerObj.bMoveOKFlg) {
			return;
		}
		// The common view change runs first. The code below then builds the objects for the view
		// being entered and drops those left over from other views.
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		// 画面移動をした際の戻した場合、生成した物を消す
		if (goBlack) {
			Destroy (goBlack);
			goBlack = null;
		}
		// Views 1 to 4 need no objects from this stage.
		if (paramViewNumber == 1) {
		} else if (paramViewNumber == 2) {
		} else if (paramViewNumber == 3) {
		} else if (paramViewNumber == 4) {
		} else if (paramViewNumber == 5) {
			if (goSumiOnPaper) {
				Destroy (goSumiOnPaper);
				goSumiOnPaper = null;
			}
		} else if (paramViewNumber == 6) {
			// ハンドル取得時の箱は取り除いておく
			goBoxOnSuisya = gameManagerObj.goSuisya.transform.FindChild ("Box").gameObject;
			goBoxOnSuisya.SetActive (false);
		} else if (paramViewNumber == 7) {
			// The charcoal on the paper is view 7's only extra object; entering views 5, 8 or 9
			// destroys it again.
			goSumiOnPaper = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View7/SumiOnPaper", gameManagerObj.goUIPanel.transform);
		} else if (paramViewNumber == 8 || paramViewNumber == 9) {
			if (goSumiOnPaper) {
				Destroy (goSumiOnPaper);
				goSumiOnPaper = null;
			}
			// Views 8 and 9 also drop the glowing-bulb overlay left over from view 10.
			if (goLightingOffLamp) {
				Destroy (goLightingOffLamp);
				goLightingOffLamp = null;
			}
		} else if (paramViewNumber == 10) {
			// 灯りがついていない状態では黒幕を表示しておく
			if (!gameManagerObj.bLightingFlg) {
				// View 10 uses the BgBack10 prefab as its dark cover; view 11 uses the Black
				// prefab instead.
				goBlack = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/BgBack10", gameManagerObj.goUIPanel.transform);
			}
			// 灯りがついていない時常に灯りがついている電球を表示しておく
			if (!gameManagerObj.bLightingFlg && gameManagerObj.bLampBg10OnFlg) {
				// When the lamp is lit but the room light is not yet on, only the glowing bulb is
				// drawn over the dark cover, offset 5 units to the right.
				goLightingOffLamp = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/LightingOffLamp", gameManagerObj.goUIPanel.transform, new Vector3 (1, 1, 1), new Vector3 (5, 0, 0));
			}
			// Every view-11 fireplace object is dropped on the way to view 10, so each return to
			// view 11 rebuilds them from the flags.
			if (goRenchi) {
				Destroy (goRenchi);
				goRenchi = null;
			}
			if (goClothInFirePlace) {
				Destroy (goClothInFirePlace);
				goClothInFirePlace = null;
			}
			if (goBoxInFirePlace) {
				Destroy (goBoxInFirePlace);
				goBoxInFirePlace = null;
			}
			if (goFireView) {
				Destroy (goFireView);
				goFireView = null;
			}
			if (goKeyInFirePlace) {
				Destroy (goKeyInFirePlace);
				goKeyInFirePlace = null;
			}
			if (goTakigiOnView) {
				Destroy (goTakigiOnView);
				goTakigiOnView = null;
			}
			// 炎のBGMを止める
			if (bFireFlg) {
				// The looping fire BGM is stopped only while the fire is still marked burning;
				// entering view 11 restarts it.
				zoomArr = new string[]{"Fire"};
				AudioManager.instance._BGM_Stop (zoomArr);
			}
		} else if (paramViewNumber == 11) {
			// 灯りがついていない状態では黒幕を表示しておく
			if (!gameManagerObj.bLightingFlg) {
				goBlack = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/Black", gameManagerObj.goUIPanel.transform);
			}
			// レンチを取っていない時のみ表示しておく
			if (!gameManagerObj.item3GetFlg) {
				// The wrench is drawn in view 11 until Item3 is taken; itemGet destroys this
				// instance when it is.
				goRenchi = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/Renchi", gameManagerObj.goUIPanel.transform);
			}
			if (goLightingOffLamp) {
				Destroy (goLightingOffLamp);
				goLightingOffLamp = null;
			}
			// The fireplace state is checked in this order. First, if the box is placed and the
			// key not taken, the key appears and the fire and cloth flags are cleared, so neither
			// is drawn. Otherwise a burning fire brings the fire view, the Fire BGM and the
			// firewood. Otherwise the firewood alone is drawn until the key is taken. bBoxSetFlg
			// stays true until itemGet takes Item7, so the key is rebuilt on every visit until
			// then.
			if (bBoxSetFlg && !gameManagerObj.item7GetFlg) {
				gameManagerObj.bFirePlaceChangeFlg = true;
				goKeyInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/KeyInFirePlace", gameManagerObj.goUIPanel.transform);
				bFireFlg = false;
				bClothSetFlg = false;
			} else if(bFireFlg) {
				goFireView = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/FireView", gameManagerObj.goUIPanel.transform);
				// 炎が燃えているなら、BGMを再度流す 
				AudioManager.instance._BGM_SetData("Fire", false, 1.0f ,true);
				AudioManager.instance._BGM_Play("Fire");
				goTakigiOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/TakigiOnView", gameManagerObj.goUIPanel.transform);
				// 鍵を取っていないなら薪入れを出す
			} else if (!gameManagerObj.item7GetFlg) {
				goTakigiOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/TakigiOnView", gameManagerObj.goUIPanel.transform);
			}
			// Checked after the branch above. In the key case the cloth is not drawn, because
			// bClothSetFlg has just been cleared.
			if (bClothSetFlg) {
				goClothInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ClothInFirePlace", gameManagerObj.goUIPanel.transform);
			}
		} else if (paramViewNumber == 12) {
			// フェードアウトで画面終了
			GameObject goBg12Black = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View12/Bg12Black", gameManagerObj.goUIPanel.transform);
			// The fade cover destroys itself after 1.5 seconds, the same delay startTalk waits
			// before opening talk 12. Movement stays locked meanwhile.
			Destroy (goBg12Black, 1.5f);
			goBg12Black = null;
			// 移動&セリフの効果を無効にしておく
			gameManagerObj.bMoveOKFlg = false;
			// Started by its name, so the coroutine must keep the name startTalk.
			StartCoroutine ("startTalk");
		}
		// 読み込んだけれど、使われていないAsset（画像など）を解放する
		Resources.UnloadUnusedAssets ();
	}
	/// <summary>
	/// Waits out the 1.5-second fade started for view 12, then opens talk 12.
	/// </summary>
	private IEnumerator startTalk () {
		yield return new WaitForSeconds (1.5f);
		gameManagerObj.GCtalkingframemanager.StartTalking (12);
	}
	/// <summary>
	/// Plays the closing sequence and clears the stage. A black cover fades in over 1 s, and 3 s
	/// later the wolf hand appears at scale 0.2, growing to 3 while rotating to 60 degrees over 1.5
	/// s. After 0.7 s a second cover fades in over 0.7 s, then stageClear starts on the
	/// GameManager, and 1.5 s later all three objects are destroyed, about 5.9 s in all. Movement
	/// is locked at the start and not unlocked here.
	/// </summary>
	public IEnumerator handEffect () {
		gameManagerObj.bMoveOKFlg = false;
		// 徐々に黒幕設定
		float blackWaitTime = 1.0f;
		GameObject goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/Black", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin (goBlackOut, blackWaitTime, 1.0f);
		yield return new WaitForSeconds (blackWaitTime * 3.0f);
		goWolfHand = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View12/WolfHand", gameManagerObj.goUIPanel.transform, new Vector3 (0.2f, 0.2f, 1), new Vector3 (0, 0, 0));
		// 拡大しながら回転
		float waitTime = 1.5f;
		iTween.ScaleTo (goWolfHand, iTween.Hash("x", 3.0f, "y", 3.0f, "time", waitTime, "easeType", "linear"));
		iTween.RotateTo (goWolfHand, iTween.Hash("z", 60, "time", waitTime, "isLocal", true, "easeType", "linear"));
		yield return new WaitForSeconds (0.7f);
		// 徐々に黒幕設定し
		GameObject goBlackOutAfter = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/Black", gameManagerObj.goUIPanel.transform);
		UISprite uisBlackOutAfter = goBlackOutAfter.GetComponent<UISprite>();
		// A high NGUI depth, so this cover is drawn over widgets of lower depth in the same panel.
		uisBlackOutAfter.depth = 6500;
		TweenAlpha.Begin (goBlackOutAfter, 0.7f, 1.0f);
		yield return new WaitForSeconds (0.7f);

		// 画面クリア処理
		gameManagerObj.bStageClearFlg = true;
		// ゲームクリア
		gameManagerObj.StartCoroutine ("stageClear",gameManagerObj.panelViewNumber);
		yield return new WaitForSeconds (1.5f);

		// 手のオブジェクトの破棄
		Destroy (goWolfHand);
		goWolfHand = null;
		// ブラックのオブジェクトの破棄
		Destroy (goBlackOut);
		goBlackOut = null;
		// ブラックのオブジェクトの破棄
		Destroy (goBlackOutAfter);
		goBlackOutAfter = null;
	}
	// 扉を押した時の処理
	public void doorMove(int moveNo) {
		// The view change may return early while movement is locked, but the Walk sound is still
		// stopped and the door sound still played.
		footerViewChangeClick (moveNo);
		// Walk音を止めておく
		AudioManager.instance._SE_Stop(new string[]{ "Walk"});
		AudioManager.instance._SE_Play("DoorOpen", false);
	}
	// 扉を押した時の処理
	private void doorClick() {
		gameManagerObj.baseDoorClick ();
	}
	
	// アイテムかクリックされた時の処理
	public void itemGet(string itemType){
		// アイテムを取得状態に変更
		switch (itemType) {
		// Each case returns before baseItemGet if the item is already held, chooses the inventory
		// icon sprite and removes the scene object the item came from. An itemType not listed
		// skips the switch and passes whatever iconSpriteName already holds.
		case "Item1":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item1GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Cloth";
			Destroy (goCloth);
			goCloth = null;
			break;
		case "Item2":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item2GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Lamp";
			// Taking the lamp also clears bLumpOnFlg and removes its lit overlay.
			gameManagerObj.bLumpOnFlg = false;
			Destroy (gameManagerObj.goLumpOnView);
			gameManagerObj.goLumpOnView = null;
			Resources.UnloadUnusedAssets ();
			break;
		case "Item3":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item3GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Renchi";
			Destroy (goRenchi);
			goRenchi = null;
			break;
		case "Item4":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item4GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Board";
			// Taking the board marks the shelf as emptied, which the Bg10Shelf zoom needs before
			// it shows the match. It also removes the shelf and hinge from both the view and the
			// zoom.
			gameManagerObj.bShelfBg10GetFlg = true;
			Destroy (gameManagerObj.goBg10Shelf);
			Destroy (gameManagerObj.goBg10ShelfTyotsugai);
			Destroy (gameManagerObj.goZmBg10ShelfCover);
			Destroy (gameManagerObj.goZmBg10ShelfTyotsugai);
			gameManagerObj.goBg10Shelf = null;
			gameManagerObj.goBg10ShelfTyotsugai = null;
			gameManagerObj.goZmBg10ShelfCover = null;
			gameManagerObj.goZmBg10ShelfTyotsugai = null;
			break;
		case "Item5":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item5GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_WoodBox";
			Destroy (goZmSuisyaWoodBox);
			goZmSuisyaWoodBox = null;
			Resources.UnloadUnusedAssets ();
			break;
		case "Item6":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item6GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_MachiClose";
			Destroy (goMachi);
			goMachi = null;
			Resources.UnloadUnusedAssets ();
			break;
		case "Item7":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item7GetFlg){
				return;
			}
			// つじつま合わせ
			bBoxSetFlg = false;
			bClothSetFlg = false;
			bFireFlg = false;
			gameManagerObj.iconSpriteName = "Iconitem_Key5";
			Destroy (goZmKeyInFirePlace);
			goZmKeyInFirePlace = null;
			Destroy (goKeyInFirePlace);
			goKeyInFirePlace = null;
			Resources.UnloadUnusedAssets ();
			break;
		case "Item8":
			// 重複使用がNGの場合（アイテムを使用（破棄した）場合使用OKにしている）
			if(gameManagerObj.item8GetFlg){
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Memo";
			Resources.UnloadUnusedAssets ();
			break;
		}
		// 通常のアイテムを取得
		gameManagerObj.baseItemGet (itemType, gameManagerObj.iconSpriteName);
		// 特殊エフェクトの要素
		if (itemType == "Item1") {
			// 壁棚にアイテムがあることを明示する
			zoomArr = new string[]{"1", "WallShelf"};
			zoomStartClick (zoomArr);
			// 開けた状態で見せる
			zoomArr = new string[]{"2", "Open"};
			wallShelfClick (zoomArr);
		} else if (itemType == "Item2") {
			// テーブルランブにアイテムがあることを明示する
			zoomArr = new string[]{"1", "Lump"};
			zoomStartClick (zoomArr);
		} else if (itemType == "Item4") {
			// 本棚にアイテムがあることを明示する
			zoomArr = new string[]{"1", "Bg10Shelf"};
			zoomStartClick (zoomArr);
		} else if (itemType == "Item5") {
			// 窓にアイテムがあることを明示する
			zoomArr = new string[]{"1", "Window"};
			zoomStartClick (zoomArr);
			// 開けた状態で見せる
			windowClick ("Open");
		} else if (itemType == "Item6") {
			// 本棚にアイテムがあることを明示する
			zoomArr = new string[]{"1", "Bg10Shelf"};
			zoomStartClick (zoomArr);
		} else if (itemType == "Item7") {
			// 暖炉にアイテムがあることを明示する
			zoomArr = new string[]{"1", "FirePlace"};
			zoomStartClick (zoomArr);
		}
		// 続けてSEが出力されているのを、強制に止めて、アイテムゲット時のSEを流す
		AudioManager.instance._SE_StopALL (false);
		AudioManager.instance._SE_Play ("ItemGet", false);
	}
	// 選択されているアイテムをセンターに表示した時の処理
	private void itemChoiceOn(string[] argumentArr) {
		gameManagerObj.baseItemChoiceOn (argumentArr);
	}
	
	// アイテムをセンターに表示した時の処理
	public void zoomStartClick(string[] argumentArr) {
		// argumentArr[0] is the view number as text and argumentArr[1] the action type. int.Parse
		// throws if element 0 is not an integer, and fewer than two elements throws before any
		// check.
		int paramViewNum = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		// 画面の移動が出来ない事と、灯りがないと行けない場所で灯りがＯＦＦの場合は、処理を行わない
		if (!gameManagerObj.bMoveOKFlg || (!gameManagerObj.bLightingFlg && (actType != "Bg10Lamp" && actType != "Breaker" && (gameManagerObj.panelViewNumber == 10 || gameManagerObj.panelViewNumber == 11)) || (actType == "Item3" && !gameManagerObj.bLightingFlg))) {
			// No zoom happens while movement is locked. None happens either while the room is
			// unlit and panelViewNumber is 10 or 11, except the Bg10Lamp and Breaker zooms that
			// bring the light on. Item3 never zooms while unlit. For example, zooming FirePlace in
			// view 11 before the light is on does nothing, but Breaker still opens.
			return;
		}
		// 全てのズーム用のパネルの子を非アクティブ状態にする
		zmObjAllNoneActive();
		// 共通のズームアップ処理を行う
		gameManagerObj.baseZoomStartClick(actType, paramViewNum);
		// アイテムなど、倍率を変える物
		switch(actType){
		case "Item1":
			// The oiled cloth uses a sprite from a separate atlas prefab, so the zoom sprite's
			// atlas is replaced before item_ClothOil is assigned. The plain-cloth branch leaves
			// the atlas as it is.
			if (bClothOilFlg) {
				newItem1Atlas = (UIAtlas)goItem1NewAtlasPrefab.GetComponent ("UIAtlas");
				gameManagerObj.uisZmItem1Img.atlas = newItem1Atlas;
				gameManagerObj.uisZmItem1Img.spriteName = "item_ClothOil";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo (35, "Item");
			} else {
				gameManagerObj.uisZmItem1Img.spriteName = "item_Cloth";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo (34, "Item");
			}
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			// The serif footer button gets zoomEndClick as its function name, with this action
			// type and view number as its arguments. The other item cases repeat the same setup.
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			break;
		case "Item2":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (13, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			gameManagerObj.uisZmItem2Img.spriteName = "item_Lamp";
			break;
		case "Item3":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (36, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			gameManagerObj.uisZmItem3Img.spriteName = "item_Renchi";
			break;
		case "Item4":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (37, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			gameManagerObj.uisZmItem4Img.spriteName = "item_Board";
			break;
		case "Item5":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (38, "Item");
			gameManagerObj.uisZmItem5Img.spriteName = "item_WoodBox";
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			break;
		case "Item6":
			// The lit match shows its own sprite and talk 40; otherwise the closed box and talk
			// 39.
			if (bMatchFireFlg) {
				gameManagerObj.uisZmItem6Img.spriteName = "item_MachiFire";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo (40, "Item");
			} else {
				gameManagerObj.uisZmItem6Img.spriteName = "item_MachiClose";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo (39, "Item");
			}
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			// Only a held, unlit match gets matchClick on its zoom image. matchClick then switches
			// the handler to useMatch, so opening the box and lighting the match take two clicks.
			if (gameManagerObj.item6GetFlg && !bMatchFireFlg) {
				// マッチをクリックした時の処理を設定
				gameManagerObj.gbmZmItem6.functionName = "matchClick";
				gameManagerObj.gbmZmItem6.intArgument = 0;
				gameManagerObj.gbmZmItem6.strArgument = string.Empty;
			}
			break;
		case "Item7":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (41, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			gameManagerObj.uisZmItem7Img.spriteName = "item_Key5";
			break;
		case "Item8":
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (16, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = actType;
			gameManagerObj.gbmSerifFotter.intArgument = paramViewNum;
			gameManagerObj.uisZmItem8Img.spriteName = "item_Memo";
			break;
		case "Paper":
			// ズームのパネルの炭を表示する
			goPaperSumi = gameManagerObj.goZmPaper.transform.FindChild ("Sumi").gameObject;
			goPaperSumi.SetActive (true);
			break;
		case "Bg10Shelf":
			// 本棚の板を取った後で、マッチを取っていなければマッチを表示する
			if (gameManagerObj.bShelfBg10GetFlg && !gameManagerObj.item6GetFlg) {
				// The match appears in the shelf zoom only after the board is taken and until the
				// match is taken. zoomEndClick and zmObjAllNoneActive destroy it.
				goMachi = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/ZmMachi", gameManagerObj.goPanelZoom.transform);
			}
			break;
		case "FirePlace":
			// The key case excludes the others: once the fireplace has changed and the key is not
			// held, fire, box and cloth are not drawn in the zoom. Fire3 is set to full alpha
			// directly, since here no fireApper tween raises it.
			if (gameManagerObj.bFirePlaceChangeFlg && !gameManagerObj.item7GetFlg) {
				goZmKeyInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ZmKeyInFirePlace", gameManagerObj.goPanelZoom.transform, new Vector3 (1, 1, 1), new Vector3 (0, 10, 0));
			}else {
				if(bFireFlg){
					goFire3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/Fire3", gameManagerObj.goPanelZoom.transform);
					UISprite tempSprite = (UISprite)goFire3.GetComponent ("UISprite");
					tempSprite.alpha = 1f;
				}
				if (bBoxSetFlg) {
					goZmBoxInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ZmBoxInFirePlace", gameManagerObj.goPanelZoom.transform);
				}
				if (bClothSetFlg) {
					goZmClothInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ZmClothInFirePlace", gameManagerObj.goPanelZoom.transform);
				}
			}
			break;
		}
		// Runs after every zoom, once the previous zoom's objects have been destroyed.
		Resources.UnloadUnusedAssets ();
	}
	// アイテムをセンターに表示してからもとに戻すときに機能する処理
	private void zoomEndClick(string[] argumentArr) {
		// Ignored while movement is locked. That is why the lighting sequences set bMoveOKFlg true
		// just before they call this.
		if (!gameManagerObj.bMoveOKFlg) {
			return;
		}
		// ズームで見て居たものが何かを格納する変数を宣言
		int paramViewNum = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		// 共通のズーム終了処理
		gameManagerObj.baseZoomEndClick (actType, paramViewNum);
		// アイテムなどに特殊効果を掛ける場合
		switch(actType){
		case "Item1":
			// For each item zoom, while the item is still not held, closing returns to the zoom of
			// the place it lies, matching the calls at the end of itemGet. Item3 has no such
			// return.
			if(!gameManagerObj.item1GetFlg){
				// 壁棚にアイテムがあることを明示する
				zoomArr = new string[]{"1", "WallShelf"};
				zoomStartClick (zoomArr);
				// 開けた状態で見せる
				zoomArr = new string[]{"2", "Open"};
				wallShelfClick (zoomArr);
			}
			break;
		case "Item2":
			if(!gameManagerObj.item2GetFlg){
				// テーブルランブにアイテムがあることを明示する
				zoomArr = new string[]{"1", "Lump"};
				zoomStartClick (zoomArr);
			}
			break;
		case "Item3":
			break;
		case "Item4":
			if(!gameManagerObj.item4GetFlg){
				// 本棚にアイテムがあることを明示する
				zoomArr = new string[]{"1", "Bg10Shelf"};
				zoomStartClick (zoomArr);
			}
			break;
		case "Item5":
			if(!gameManagerObj.item5GetFlg){
				// 窓にアイテムがあることを明示する
				zoomArr = new string[]{"1", "Window"};
				zoomStartClick (zoomArr);
				// 開けた状態で見せる
				windowClick ("Open");
			}
			break;
		case "Item6":
			if(!gameManagerObj.item6GetFlg){
				// 本棚にアイテムがあることを明示する
				zoomArr = new string[]{"1", "Bg10Shelf"};
				zoomStartClick (zoomArr);
			}
			break;
		case "Item7":
			if(!gameManagerObj.item7GetFlg){
				// 暖炉にアイテムがあることを明示する
				zoomArr = new string[]{"1", "FirePlace"};
				zoomStartClick (zoomArr);
			}
			break;
		// Closing the wall shelf, window or bookshelf zoom destroys the object this stage spawned
		// in it.
		case "WallShelf":
			if (goCloth) {
				Destroy (goCloth);
				goCloth = null;
			}
			break;
		case "WallShelfLock":
			if (goCloth) {
				Destroy (goCloth);
				goCloth = null;
			}
			// Closing the lock zoom of the wall shelf reopens the shelf zoom itself.
			zoomArr = new string[]{"1", "WallShelf"};
			zoomStartClick (zoomArr);
			break;
		case "Window":
			if (goZmSuisyaWoodBox) {
				Destroy (goZmSuisyaWoodBox);
				goZmSuisyaWoodBox = null;
			}
			break;
		case "Bg10Shelf":
			if (goMachi) {
				Destroy (goMachi);
				goMachi = null;
			}
			break;
		// Closing the fireplace zoom destroys every zoom object that zoomStartClick or
		// firePlaceClick may have spawned there; the view-11 copies stay.
		case "FirePlace":
			if (goFire3) {
				Destroy (goFire3);
				goFire3 = null;
			}
			if (goZmClothInFirePlace) {
				Destroy (goZmClothInFirePlace);
				goZmClothInFirePlace = null;
			}
			if (goZmBoxInFirePlace) {
				Destroy (goZmBoxInFirePlace);
				goZmBoxInFirePlace = null;
			}
			if (goZmKeyInFirePlace) {
				Destroy (goZmKeyInFirePlace);
				goZmKeyInFirePlace = null;
			}
			break;
		}
		Resources.UnloadUnusedAssets ();
	}
	// 全てのズーム用のパネルの子を非アクティブ状態にする
	private void zmObjAllNoneActive() {
		// Runs before every new zoom. After the common reset it destroys the zoom-panel objects
		// held in these fields, so a new zoom does not show them. goFire1 and goFire2 are not
		// included; fireApper destroys those itself.
		gameManagerObj.baseZmObjAllNoneActive ();
		if (goCloth) {
			Destroy (goCloth);
			goCloth = null;
		}
		if (goMachi) {
			Destroy (goMachi);
			goMachi = null;
		}
		if (goFire3) {
			Destroy (goFire3);
			goFire3 = null;
		}
		if (goZmClothInFirePlace) {
			Destroy (goZmClothInFirePlace);
			goZmClothInFirePlace = null;
		}
		if (goZmBoxInFirePlace) {
			Destroy (goZmBoxInFirePlace);
			goZmBoxInFirePlace = null;
		}
		if (goZmSuisyaWoodBox) {
			Destroy (goZmSuisyaWoodBox);
			goZmSuisyaWoodBox = null;
		}
		if (goZmKeyInFirePlace) {
			Destroy (goZmKeyInFirePlace);
			goZmKeyInFirePlace = null;
		}
	}
	
	// 引き出しのロックパネルに入力した時の処理
	private void inputLockPanel(string[] argumentArr) {
		// Returns at once while the drawer is open. Start sets that flag true, so input here is
		// ignored while the flag stays set.
		if (gameManagerObj.bPullOutLockOpenFlg) {
			return;
		}
		gameManagerObj.baseInputLockPanel (argumentArr, strLockWord, "NumberBrown");
		// 正解をしたら鍵を開ける
		gameManagerObj.strLockText = (gameManagerObj.iLockNumber1).ToString () + (gameManagerObj.iLockNumber2).ToString () + (gameManagerObj.iLockNumber3).ToString () + (gameManagerObj.iLockNumber4).ToString ();
		if (strLockWord == gameManagerObj.strLockText && !gameManagerObj.bPullOutLockOpenFlg) {
			// changeLockPanel is started by name on the GameManager. The flag is then set so later
			// input returns at the top.
			gameManagerObj.StartCoroutine ("changeLockPanel");
			AudioManager.instance._SE_Play ("KeyOpen", false);
			gameManagerObj.bPullOutLockOpenFlg = true;
		}
	}
	// ダイアル錠の処理
	private void inputLockPanelAlphabet(string[] argumentArr) {
		// strLockWord is passed as the expected word here too, while the opening check below uses
		// secretWordAlphabet.
		gameManagerObj.baseInputLockPanelAlphabet (argumentArr, strLockWord, "TextWhite_");
		// 正解をしたら扉を開ける
		strLockTextAlphabet = (gameManagerObj.iLockNumberAlphabet1).ToString () + (gameManagerObj.iLockNumberAlphabet2).ToString () + (gameManagerObj.iLockNumberAlphabet3).ToString () + (gameManagerObj.iLockNumberAlphabet4).ToString ();
		// Opens only once, because bAlphabetLockOpenFlg blocks repeats. Opening also sets
		// bWallShelfLeftFlg, and wallShelfClick needs bAlphabetLockOpenFlg before it spawns the
		// cloth.
		if (strLockTextAlphabet == secretWordAlphabet && !gameManagerObj.bAlphabetLockOpenFlg) {
			// Movement is locked and unlocked within the same call, with no wait in between.
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.StartCoroutine ("changeLockPanel");
			AudioManager.instance._SE_Play ("KeyOpen", false);
			gameManagerObj.bAlphabetLockOpenFlg = true;
			gameManagerObj.bWallShelfLeftFlg = true;
			gameManagerObj.bMoveOKFlg = true;
		}
	}
	private void inputLockDoorPanel(string[] argumentArr) {
	}
	
	// マッチ箱をクリックした時の処理
	private void matchClick() {
		// First click on the held match box plays the box sound, shows the box open and points the
		// zoom image's handler at useMatch for the next click.
		AudioManager.instance._SE_Play ("MatchBox", false);
		gameManagerObj.uisZmItem6Img.spriteName = "item_MachiOpen";
		// 次のクリックでマッチを使う
		gameManagerObj.gbmZmItem6.functionName = "useMatch";
		gameManagerObj.gbmZmItem6.strArgument = string.Empty;
	}
	// マッチに火を付ける
	private void useMatch() {
		// Lights the match only once. Both the inventory icon and the zoom image switch to the
		// burning sprite, and the footer is pointed at zoomEndClick for Item6 with view 1, so it
		// closes like any item zoom.
		if (!bMatchFireFlg) {
			// 炎の付いたマッチアイテム
			gameManagerObj.uisItem6Icon.spriteName = "Iconitem_MachiFire";
			// 炎の付いたマッチの画像
			gameManagerObj.uisZmItem6Img.spriteName = "item_MachiFire";
			bMatchFireFlg = true;
			// SEを流す
			AudioManager.instance._SE_Play ("MatchFire",false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (40, "Item");
			// ズームのパネルを閉じるときにこの処理に引き継ぐ
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = "Item6";
			gameManagerObj.gbmSerifFotter.intArgument = 1;

		}
	}
	// 退出ボタンをクリックした時の処理
	public void exitClick() {
		gameManagerObj.StartCoroutine ("baseExitClick");
	}
	// ゲートにあるレバーをはめ込む穴をクリックした時の処理
	public void leverHoleClick () {
	}
	// ゲートをクリックした時の処理
	public void gateClick() {
		gameManagerObj.StartCoroutine ("baseGateClick");
	}
	// 通路奥の扉パネルで鍵が開く処理
	public void gatePanelLockClick(string actType) {
		gameManagerObj.baseGatePanelLockClick (actType);
	}
	// レバーをクリックした時の処理
	public void leverClick() {
	}
	// 樽（小）をクリックした時の処理
	public void barrelClick(string actType) {
		gameManagerObj.baseBarrelClick (actType);
	}
	// 草Bg3の木の実をクリックした時の処理
	public void kinomiClick() {
		gameManagerObj.baseKinomiClick ();
	}
	// 草Bg3の石をクリックした時の処理
	public void stoneClick() {
		gameManagerObj.baseStoneClick ();
	}
	// 草Bg3の切り株をクリックした時の処理
	public void kirikabuClick() {
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo (17, "Common");
	}
	// 中庭の井戸をクリックした時の処理
	public void wellClick() {
		gameManagerObj.baseWellClick ();
	}
	// 中庭の井戸穴をクリックした時の処理
	public void wellUpperClick() {
		gameManagerObj.baseWellUpperClick ();
	}
	// 石Bg3の扉をクリックした時の処理
	public void doorBg3Click() {
		gameManagerObj.baseDoorBg3Click ();
	}
	// 調理器具置き場の上にある棚をクリックした時の処理
	public void shelfUpperClick(string[] argumentArr) {
		int paramViewNum = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		gameManagerObj.baseShelfUpperClick (actType, paramViewNum);
	}
	// 調理器具置き場の下にある棚をクリックした時の処理
	public void shelfUnderClick(string[] argumentArr) {
		int paramViewNum = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		gameManagerObj.baseShelfUnderClick (actType, paramViewNum);
	}
	// Lump2の本棚の上に置いてあるランプをクリックした時の処理
	public void lumpClick() {
		// With the cloth not selected and the lamp not held, the common lamp handler runs. With
		// the cloth selected, the Item2 zoom opens instead, until the lamp is taken.
		if (!gameManagerObj.bItem1ChoiceFlg && !gameManagerObj.item2GetFlg) {
			gameManagerObj.baseLumpClick ();
		} else if (!gameManagerObj.item2GetFlg) {
			zoomArr = new string[]{ "1", "Item2" };
			zoomStartClick (zoomArr);
		}
	}
	// Put1の左にあるつぼをクリックした時の処理
	public void potClick() {
		gameManagerObj.basePotClick ();
	}
	// 吸い出し器の棚の手回しハンドルをクリックした時の処理
	public void driverHandClick() {
		if (gameManagerObj.bItem6ChoiceFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (31, "Common");
		} else {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (30, "Common");
		}
	}
	// 吸い出し器全体をクリックした時の処理
	public IEnumerator driverClick() {
		// Started as a coroutine but never waits; yield break only ends it early.
		if (!gameManagerObj.bMoveOKFlg) {
			yield break;
		}
		if (gameManagerObj.bItem6ChoiceFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (31, "Common");
			yield break;
		}
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo (30, "Common");
	}
	// 吸い出し器の下にある小さな穴をクリックした時の処理
	private void shelfUnderKeyClick () {
	}
	// リスのぬいぐるみをクリックした時の処理
	public void risuClick() {
		AudioManager.instance._SE_Play ("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalking (35);
	}
	// 戸棚のBg5の扉をクリックした時の処理
	public void doorBg5Click() {
		// The cupboard door leads to view 7.
		doorMove (7);
	}
	// ポスト周辺をクリックした時の処理
	public void postClick(string actType) {
		gameManagerObj.basePostClick (actType);
	}
	// ポストの箱をクリックした時の処理
	public void boxClick() {
		// ポストの油缶を取ってから操作できます
		if (!gameManagerObj.bPostOilFlg) {
			return;
		}
		// Reached only when bPostOilFlg is set, which Start does; it then opens the Item6 zoom.
		zoomArr = new string[]{ "1", "Item6" };
		zoomStartClick (zoomArr);
	}
	// 箱Bg6の箱をクリックした時の処理
	public void boxBg6Click () {
	}
	// 水車をクリックした時の処理
	public void suisyaClick() {
		// Using the board (Item4) on the turning wheel stops and shakes the wheel, removes the
		// water, places the board, then consumes and deselects the item. costItemIcon runs before
		// the icon object is destroyed because it takes that object. Without the board, clicks
		// give talk 46, but only until the wheel is stopped.
		if (gameManagerObj.bItem4ChoiceFlg) {
			// 水車の回転をOFFに
			gameManagerObj.bSuiyaMoveFlg = false;
			Destroy (gameManagerObj.goWater2);
			gameManagerObj.goWater2 = null;
			// SEを鳴らす
			AudioManager.instance._SE_Play ("Gatyan", false);
			// 動きを止めて、少し揺らす
			iTween.Stop(gameManagerObj.goSuisya);
			// Stops the wheel's running tweens, then shakes it once by 0.002 on x.
			iTween.ShakePosition(gameManagerObj.goSuisya, iTween.Hash("x", 0.002));
			// 止まった状態にしておく
			gameManagerObj.bSuisyaStopFlg = true;
			// ボードを設置しておく
			gameManagerObj.goBoard = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View6/Board", gameManagerObj.goUIPanel.transform);
			// アイテムの取得状態を使用済みにし、アイテムも削除
			gameManagerObj.costItemIcon (gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm);
			// アイテムを選択状態から外す
			gameManagerObj.bItem4ChoiceFlg = false;
			// アイテムのアイコンの削除
			Destroy (gameManagerObj.item4IconObj);
			gameManagerObj.item4IconObj = null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (92, "Common");
		} else if (!gameManagerObj.bSuisyaStopFlg) {
			AudioManager.instance._SE_Play ("Button", false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (46, "Common");
		}
	}
	// 水車の下にある小さな穴をクリックした時の処理
	public void panelBg6LockClick(string actType) {
		gameManagerObj.basePanelBg6LockClick (actType);
	}
	// ハンドルをはめ込む穴をクリックした時の処理
	public void handleHoleClick () {
	}
	// 乗っているパネルをクリックした時の処理
	public void handleOnPanelClick () {
		if (gameManagerObj.bSuiyaMoveFlg) {
			AudioManager.instance._SE_Play ("Button", false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (54, "Common");
			return;
		}
	}
	// 暖炉の脇の壁横にある棚をクリックした時の処理
	public void wallShelfClick(string[] argumentArr) {
		// argumentArr follows the zoomStartClick layout. The cloth is spawned only for Open in
		// view 2, while Item1 is not held and the alphabet lock is open, and it is removed on
		// Close.
		int paramViewNum = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		gameManagerObj.baseWallShelfClick (actType, paramViewNum);
		if (actType == "Open" && !gameManagerObj.item1GetFlg && paramViewNum == 2 && gameManagerObj.bAlphabetLockOpenFlg) {
			goCloth = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View7/Cloth", gameManagerObj.goPanelZoom.transform);
		} else if (actType == "Close" && goCloth) {
			Destroy (goCloth);
			goCloth = null;
		}
	}
	// 紙をクリックした時の処理
	public void paperClick () {
		// With the board selected and bSumiUseFlg false, the Sumi child is shown and the flag is
		// set. Later clicks then take the second branch and give talk 63 with a button sound.
		if (gameManagerObj.bItem4ChoiceFlg && !bSumiUseFlg) {
			// ズームのパネルの炭を表示する
			goPaperSumi = gameManagerObj.goZmPaper.transform.FindChild ("Sumi").gameObject;
			goPaperSumi.SetActive (true);
			bSumiUseFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (63, "Common");
		} else if (bSumiUseFlg) {
			AudioManager.instance._SE_Play ("Button", false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (63, "Common");
		} else {
			AudioManager.instance._SE_Play ("Button", false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (62, "Common");
		}
	}
	// サイドボードにある椅子周辺をクリックした時の処理
	private void chairClick() {
		gameManagerObj.baseChairClick ();
	}
	// 棚Bg7の引き出しをクリックした時の処理
	public void shelfBg7Click(string actType) {
		// Using the wooden box item on the closed drawer opens it once. After that, or without the
		// item, the common handler runs.
		if (gameManagerObj.bItem5ChoiceFlg && !gameManagerObj.bShelfBg7OpenFlg) {
			gameManagerObj.bShelfBg7OpenFlg = true;
			gameManagerObj.StartCoroutine ("changeLockPanel");
		} else {
			gameManagerObj.baseShelfBg7Click (actType);
		}
	}
	// 机の上にある金の小瓶をクリックしたときの処理
	private void oilCoverClick() {
		gameManagerObj.baseOilCoverClick ();
	}
	// 油缶をクリックした時の処理
	private void oilCanClick() {
		// 薪を確認した後なら、布に油を染み込ませる
		if (gameManagerObj.bItem1ChoiceFlg && bFirewoodChkFlg && !bClothOilFlg) {
			// Soaks the selected cloth only after the fireplace has been checked with the lit
			// match. The icon changes and the Item1 zoom reopens so the oiled sprite shows;
			// repeats fall through to the common handler.
			bClothOilFlg = true;
			gameManagerObj.uisItem1Icon.spriteName = "Iconitem_ClothOil";
			zoomArr = new string[]{ "1", "Item1" };
			zoomStartClick (zoomArr);
			AudioManager.instance._SE_StopALL (false);
			AudioManager.instance._SE_Play ("ItemGet", false);
		} else {
			gameManagerObj.baseOilCanClick ();
		}
	}
	// 作業机の上にある引き出しの扉をクリックした時の処理
	public void pullOutUpperClick(string actType) {
		gameManagerObj.basePullOutUpperClick (actType);
	}
	// 作業机の下にある引き出しの扉をクリックした時の処理
	public void pullOutUnderClick(string actType) {
		gameManagerObj.basePullOutUnderClick (actType);
	}
	// Bg8の扉をクリックした時の処理
	private void roomDoorBg8Click() {
		// The Bg8 door leads to view 10.
		doorMove (10);
	}

	// 傷をクリックした時の処理
	private void scratchClick() {
		AudioManager.instance._SE_Play ("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo (69, "Common");
	}
	// ツボをクリックした時の処理
	public void tsuboClick() {
		// Wiping with the selected cloth fades the Yogore child to transparent over 1 second, once
		// only; later clicks use the common handler.
		if (gameManagerObj.bItem1ChoiceFlg && !gameManagerObj.bTsuboCleanFlg) {
			AudioManager.instance._SE_Play ("ItemGet", false);
			gameManagerObj.bTsuboCleanFlg = true;
			gameManagerObj.goZmTsuboYogore = gameManagerObj.goZmTsubo.transform.FindChild ("Yogore").gameObject;
			TweenAlpha.Begin (gameManagerObj.goZmTsuboYogore, 1.0f, 0.0f);
		} else {
			gameManagerObj.baseTsuboClick ();
		}
	}
	// Bg9の扉をクリックした時の処理
	private void doorBg9Click() {
		// The first use of the key unlocks the door. After that every click goes to view 12, which
		// starts the fade and talk 12.
		if (gameManagerObj.bItem7ChoiceFlg && !gameManagerObj.bBg9DoorOpenFlg) {
			gameManagerObj.StartCoroutine ("changeLockPanel");
			// SE流す
			AudioManager.instance._SE_Play ("KeyOpen", false);
			gameManagerObj.bBg9DoorOpenFlg = true;
		} else if (gameManagerObj.bBg9DoorOpenFlg) {
			doorMove (12);
		} else {
			gameManagerObj.baseDoorBg9Click ();
		}
	}
	// Bg9の窓をクリックした時の処理
	private void windowClick(string actType) {
		// The box on the wheel is built only when the window opens while the wheel is stopped.
		// With both screws off, the box is shown open, and the wood box is added to the zoom if it
		// is not held and not already there. Otherwise a screw object is made for each screw still
		// on, each at its own position.
		gameManagerObj.baseWindowClick (actType);
		// 窓が開き、水車が止まっている場合
		if (actType == "Open" && gameManagerObj.bSuisyaStopFlg) {
			gameManagerObj.goZmSuisyaBox = Instantiate (Resources.Load ("Prefabs/GameSecne/View9/ZmSuisyaBox")) as GameObject;
			MyLibrary.MyMethod.setParrent (ref gameManagerObj.goZmSuisyaBox, ref gameManagerObj.goZmSuisya, new Vector3 (1, 1, 1), new Vector3 (-100, 245, 0), "None");
			// ネジが外れている場合、箱の蓋を開ける
			if (gameManagerObj.bSuisyaBoxScrew1OffFlg && gameManagerObj.bSuisyaBoxScrew2OffFlg) {
				gameManagerObj.uisZmSuisyaBox = (UISprite)gameManagerObj.goZmSuisyaBox.GetComponent ("UISprite");
				gameManagerObj.uisZmSuisyaBox.spriteName = "bg9_ZmWindow_Open";
				if (!gameManagerObj.item5GetFlg && !goZmSuisyaWoodBox) {
					goZmSuisyaWoodBox = Instantiate (Resources.Load ("Prefabs/GameSecne/View9/ZmSuisyaWoodBox")) as GameObject;
					MyLibrary.MyMethod.setParrent (ref goZmSuisyaWoodBox, ref gameManagerObj.goPanelZoom, new Vector3 (1, 1, 1), new Vector3 (45, -16, 0), "None");
				}
			} else {
				// ふたを開けるためのネジの作成
				if (!gameManagerObj.bSuisyaBoxScrew1OffFlg) {
					gameManagerObj.goZmSuisyaBoxScrew1 = Instantiate (Resources.Load ("Prefabs/GameSecne/View9/ZmSuisyaBoxScrew1")) as GameObject;
					MyLibrary.MyMethod.setParrent (ref gameManagerObj.goZmSuisyaBoxScrew1, ref gameManagerObj.goZmSuisya, new Vector3 (1, 1, 1), new Vector3 (-71, 254, 0), "None");
				}
				if (!gameManagerObj.bSuisyaBoxScrew2OffFlg) {
					gameManagerObj.goZmSuisyaBoxScrew2 = Instantiate (Resources.Load ("Prefabs/GameSecne/View9/ZmSuisyaBoxScrew2")) as GameObject;
					MyLibrary.MyMethod.setParrent (ref gameManagerObj.goZmSuisyaBoxScrew2, ref gameManagerObj.goZmSuisya, new Vector3 (1, 1, 1), new Vector3 (-127, 230, 0), "None");
				}
			}
		}
	}
	// 水車の箱が乗っている台のネジをクリックした時の処理
	private IEnumerator zmSuisyaBoxScrewClick(int tapPlace) {
		// レンチが選択されているかどうかを判定
		if (gameManagerObj.bItem3ChoiceFlg) {
			// Needs the wrench selected. The flag is set before the animation; the screw spins 720
			// degrees over 2 s while fading over 1.5 s, and is destroyed after 1 s. Unlike
			// offScrew, there is no check for a screw already removed.
			switch (tapPlace) {
			case 1:
				gameManagerObj.bSuisyaBoxScrew1OffFlg = true;
				AudioManager.instance._SE_Play ("Screw", false);
				iTween.RotateTo (gameManagerObj.goZmSuisyaBoxScrew1, iTween.Hash ("z", 720.0f, "time", 2.0f, "isLocal", true, "easeType", "linear"));
				TweenAlpha.Begin (gameManagerObj.goZmSuisyaBoxScrew1, 1.5f, 0f);
				yield return new WaitForSeconds (1f);
				Destroy (gameManagerObj.goZmSuisyaBoxScrew1);
				gameManagerObj.goZmSuisyaBoxScrew1 = null;
				break;
			case 2:
				gameManagerObj.bSuisyaBoxScrew2OffFlg = true;
				AudioManager.instance._SE_Play ("Screw", false);
				iTween.RotateTo (gameManagerObj.goZmSuisyaBoxScrew2, iTween.Hash ("z", 720.0f, "time", 2.0f, "isLocal", true, "easeType", "linear"));
				TweenAlpha.Begin (gameManagerObj.goZmSuisyaBoxScrew2, 1.5f, 0f);
				yield return new WaitForSeconds (1f);
				Destroy (gameManagerObj.goZmSuisyaBoxScrew2);
				gameManagerObj.goZmSuisyaBoxScrew2 = null;
				break;
			}
		}
	}
	// 水車をクリックした時の処理
	private void zmSuisyaClick() {
		gameManagerObj.baseZmSuisyaClick ();
	}
	// 水車の箱をクリックした時の処理
	private void zmSuisyaBoxClick() {
		// ネジが外れている場合、箱の蓋を開ける
		if (gameManagerObj.bSuisyaBoxScrew1OffFlg && gameManagerObj.bSuisyaBoxScrew2OffFlg) {
			// Same open-box logic as in windowClick, with a sound when the wood box first appears.
			// While a screw is still on, the common handler runs.
			gameManagerObj.uisZmSuisyaBox = (UISprite)gameManagerObj.goZmSuisyaBox.GetComponent ("UISprite");
			gameManagerObj.uisZmSuisyaBox.spriteName = "bg9_ZmWindow_Open";
			if (!gameManagerObj.item5GetFlg && !goZmSuisyaWoodBox) {
				AudioManager.instance._SE_Play ("SafeButton", false);
				goZmSuisyaWoodBox = Instantiate (Resources.Load ("Prefabs/GameSecne/View9/ZmSuisyaWoodBox")) as GameObject;
				MyLibrary.MyMethod.setParrent (ref goZmSuisyaWoodBox, ref gameManagerObj.goPanelZoom, new Vector3 (1, 1, 1), new Vector3 (45, -16, 0), "None");
			}
		} else {
			gameManagerObj.baseZmSuisyaBoxClick ();
		}
	}
	// 本棚にある鞄をクリックした時の処理
	private void bagBg10Click () {
		AudioManager.instance._SE_Play ("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo (77, "Common");
	}
	// 本棚にある電球ランプをクリックした時の処理
	private IEnumerator lampBg10Click() {
		// Without the lamp item selected, the common handler runs. Using it on the unlit lamp
		// turns on the Light child, marks the lamp lit and consumes the item. The room lights only
		// if the breaker is already solved; otherwise only the glowing-bulb overlay is drawn, and
		// breakerBarClick finishes the sequence later.
		if (!gameManagerObj.bItem2ChoiceFlg) {
			gameManagerObj.baseLampBg10Click ();
		} else if (!gameManagerObj.bLampBg10OnFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (76, "Common");
			gameManagerObj.goLight = gameManagerObj.goZmBg10Lamp.transform.FindChild ("Light").gameObject;
			gameManagerObj.goLight.SetActive (true);
			gameManagerObj.bLampBg10OnFlg = true;
			// アイテムの取得状態を使用済みにし、アイテムも削除
			gameManagerObj.costItemIcon (gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm);
			gameManagerObj.bItem2ChoiceFlg = false;
			// アイテムのアイコンの削除
			Destroy (gameManagerObj.item2IconObj);
			gameManagerObj.item2IconObj = null;
			AudioManager.instance._SE_Play ("ItemGet", false);
			if(gameManagerObj.bBreakerOkFlg){
				// Movement is locked during the 1-second pause and unlocked just before
				// zoomEndClick, which returns while locked. It is then locked again until
				// lightingLump unlocks it 0.7 s later.
				gameManagerObj.bMoveOKFlg = false;
				yield return new WaitForSeconds(1f);
				gameManagerObj.GCtalkingframemanager.EndTalking ();
				gameManagerObj.bMoveOKFlg = true;
				zoomArr = new string[]{"1", "Bg10Lamp"};
				zoomEndClick (zoomArr);
				StartCoroutine ("lightingLump");
				gameManagerObj.bMoveOKFlg = false;
				if (goLightingOffLamp) {
					Destroy (goLightingOffLamp);
					goLightingOffLamp = null;
				}
			} else {
				// 灯りがついていない状態では電球のみ表示しておく
				goLightingOffLamp = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/LightingOffLamp", gameManagerObj.goUIPanel.transform, new Vector3 (1, 1, 1), new Vector3 (5, 0, 0));
			}
		}
	}
	// 配電箱をクリックした時の処理
	public void breakerClick(string actType) {
		// On opening, each bar sprite is redrawn from its stored position, so the breaker shows
		// its last state.
		gameManagerObj.baseBreakerClick (actType);
		// 開いた状態でバーの位置を表示しておく
		if (actType == "Open") {
			gameManagerObj.uisZmBreakerBar1.spriteName = barSprite (breakerBarNo1);
			gameManagerObj.uisZmBreakerBar2.spriteName = barSprite (breakerBarNo2);
			gameManagerObj.uisZmBreakerBar3.spriteName = barSprite (breakerBarNo3);
			gameManagerObj.uisZmBreakerBar4.spriteName = barSprite (breakerBarNo4);
		}
	}
	// 暖炉をクリックした時の処理
	public void firePlaceClick () {
		// Branches are tried in order and the first match wins: firewood check with the lit match,
		// placing the oiled cloth, lighting it with the match, then placing the wooden box in the
		// fire. The next three branches give the matching talk line when the needed item is not
		// selected. The common handler runs only while the fireplace has not changed.
		if (!bClothOilFlg && gameManagerObj.bItem6ChoiceFlg && bMatchFireFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(82,"Common");
			bFirewoodChkFlg = true;
		}else if (gameManagerObj.bItem1ChoiceFlg && bClothOilFlg && !bClothSetFlg) {
			// The cloth is drawn both in the open zoom and in view 11; the view copy is rebuilt
			// from bClothSetFlg on later visits.
			goZmClothInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ZmClothInFirePlace", gameManagerObj.goPanelZoom.transform);
			goClothInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ClothInFirePlace", gameManagerObj.goUIPanel.transform);
			bClothSetFlg = true;
			gameManagerObj.costItemIcon(gameManagerObj.item1IconObj,gameManagerObj.item1IconGbm);
			Destroy (gameManagerObj.item1IconObj);
			gameManagerObj.item1IconObj = null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(83,"Common");
		} else if (gameManagerObj.bItem6ChoiceFlg && bMatchFireFlg && bClothSetFlg && !bFireFlg) {
			// Lighting consumes the match, runs the flame fade-in and starts the looping Fire BGM.
			bFireFlg = true;
			gameManagerObj.costItemIcon(gameManagerObj.item6IconObj,gameManagerObj.item6IconGbm);
			Destroy (gameManagerObj.item6IconObj);
			gameManagerObj.item6IconObj = null;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (84, "Common");
			// 炎が出るエフェクト
			StartCoroutine ("fireApper");
			goFireView = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/FireView", gameManagerObj.goUIPanel.transform);
			AudioManager.instance._BGM_SetData("Fire", false, 1.0f ,true);
			AudioManager.instance._BGM_Play("Fire");
		} else if (gameManagerObj.bItem5ChoiceFlg && bFireFlg && !bBoxSetFlg) {
			// The box item is consumed and deselected; the key replaces the box on the next entry
			// into view 11.
			bBoxSetFlg = true;
			AudioManager.instance._SE_Play ("ItemGet", false);
			gameManagerObj.costItemIcon(gameManagerObj.item5IconObj,gameManagerObj.item5IconGbm);
			Destroy (gameManagerObj.item5IconObj);
			gameManagerObj.item5IconObj = null;
			gameManagerObj.bItem5ChoiceFlg = false;
			goZmBoxInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/ZmBoxInFirePlace", gameManagerObj.goPanelZoom.transform);
			goBoxInFirePlace = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/BoxInFirePlace", gameManagerObj.goUIPanel.transform);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (85, "Common");
		} else if (bClothSetFlg && !bFireFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(83,"Common");
		}else if (bFireFlg && !bBoxSetFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (84, "Common");
		}else if (bBoxSetFlg && !gameManagerObj.bFirePlaceChangeFlg) {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (85, "Common");
		}else if (!gameManagerObj.bFirePlaceChangeFlg) {
			gameManagerObj.baseFirePlaceClick ();
		}
	}
	// 火を付けた後の火を表示させる
	public IEnumerator fireApper () {
		// 炎が表示されている間は動かない
		gameManagerObj.bMoveOKFlg = false;
		// Movement and talk choices are blocked for about 3.5 s. Fire1 fades in over 1 s, then
		// fades out while Fire2 fades in, then Fire2 fades out while Fire3 fades in, and control
		// returns after 1.5 s more. Fire1 and Fire2 are destroyed at the end; Fire3 stays in the
		// zoom until the zoom closes.
		float waitTime = 1.0f;
		// セリフ選択肢入力禁止
		gameManagerObj.goSerifFotterBtn.SetActive(false);
		//パネルに生成
		goFire1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/Fire1", gameManagerObj.goPanelZoom.transform);
		TweenAlpha.Begin (goFire1, waitTime, 1.0f);
		yield return new WaitForSeconds (waitTime);
		TweenAlpha.Begin (goFire1, waitTime, 0f);
		goFire2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/Fire2", gameManagerObj.goPanelZoom.transform);
		TweenAlpha.Begin (goFire2, waitTime, 1.0f);
		yield return new WaitForSeconds (waitTime);
		TweenAlpha.Begin (goFire2, waitTime, 0f);
		goFire3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View11/Fire3", gameManagerObj.goPanelZoom.transform);
		TweenAlpha.Begin (goFire3, waitTime, 1.0f);
		yield return new WaitForSeconds (waitTime*1.5f);
		gameManagerObj.bMoveOKFlg = true;
		// セリフ選択肢入力許可
		gameManagerObj.goSerifFotterBtn.SetActive(true);
		Destroy (goFire1);
		goFire1 = null;
		Destroy (goFire2);
		goFire2 = null;
	}
	// 配電箱のスイッチをクリックした時の処理
	public IEnumerator breakerBarClick(int tapNo) {
		// 正解した後は操作できないようにしておく
		if (gameManagerObj.bBreakerOkFlg) {
			// Once the breaker is solved, further clicks end here.
			yield break;
		}
		// Each click plays the lever sound, advances one bar and redraws it. The four positions
		// are then joined and compared with both solutions.
		AudioManager.instance._SE_Play ("Gatyan", false);
		switch (tapNo) {
		case 1:
			breakerBarNo1 = setBarPos (breakerBarNo1);
			gameManagerObj.uisZmBreakerBar1.spriteName = barSprite (breakerBarNo1);
			break;
		case 2:
			breakerBarNo2 = setBarPos (breakerBarNo2);
			gameManagerObj.uisZmBreakerBar2.spriteName = barSprite (breakerBarNo2);
			break;
		case 3:
			breakerBarNo3 = setBarPos (breakerBarNo3);
			gameManagerObj.uisZmBreakerBar3.spriteName = barSprite (breakerBarNo3);
			break;
		case 4:
			breakerBarNo4 = setBarPos (breakerBarNo4);
			gameManagerObj.uisZmBreakerBar4.spriteName = barSprite (breakerBarNo4);
			break;
		}
		// バーの位置が何れかであった場合
		string barPosString = breakerBarNo1.ToString () + breakerBarNo2.ToString () + breakerBarNo3.ToString () + breakerBarNo4.ToString ();
		// When solved with the lamp already lit, the same lock, close and lightingLump sequence as
		// in lampBg10Click runs. If the lamp is not yet lit, lampBg10Click runs that sequence
		// later.
		if (barPosString == srtBarPos1 || barPosString == srtBarPos2) {
			AudioManager.instance._SE_Play ("KeyOpen", false);
			gameManagerObj.bBreakerOkFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(91,"Common");
			// ランプがついているなら電気を付ける
			if (gameManagerObj.bLampBg10OnFlg) {
				gameManagerObj.bMoveOKFlg = false;
				yield return new WaitForSeconds(1f);
				gameManagerObj.GCtalkingframemanager.EndTalking ();
				if (goLightingOffLamp) {
					Destroy (goLightingOffLamp);
					goLightingOffLamp = null;
				}
				gameManagerObj.bMoveOKFlg = true;
				zoomArr = new string[]{"1", "Breaker"};
				zoomEndClick (zoomArr);
				StartCoroutine ("lightingLump");
				gameManagerObj.bMoveOKFlg = false;
			}
		}
	}
	// 本棚Bg10の本棚をクリックした時の処理
	public void shelfBg10Click() {
		// The board can be zoomed only when both screws are off.
		if (gameManagerObj.bScrew1OffFlg && gameManagerObj.bScrew2OffFlg) {
			zoomArr = new string[]{"1", "Item4"};
			zoomStartClick (zoomArr);
		} else {
			AudioManager.instance._SE_Play ("ShelfClose", false);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(80,"Common");
		}
	}
	// 本棚Bg10のネジをクリックした時の処理
	private IEnumerator offScrew(int tapPlace) {
		// レンチが選択されているかどうかを判定
		if (gameManagerObj.bItem3ChoiceFlg) {
			// Needs the wrench selected, and a screw already off ends the coroutine. The zoom
			// screw spins 720 degrees over 2 s and fades over 1.5 s; after 1 s both the view screw
			// and the zoom screw are destroyed and the flag is set.
			switch (tapPlace) {
			case 1:
				if (gameManagerObj.bScrew1OffFlg) {
					yield break;
				}
				AudioManager.instance._SE_Play ("Screw", false);
				iTween.RotateTo (gameManagerObj.goZmShelfScrew1, iTween.Hash ("z", 720.0f, "time", 2.0f, "isLocal", true, "easeType", "linear"));
				TweenAlpha.Begin (gameManagerObj.goZmShelfScrew1, 1.5f, 0f);
				yield return new WaitForSeconds (1f);
				Destroy (gameManagerObj.goShelfScrew1);
				gameManagerObj.goShelfScrew1 = null;
				Destroy (gameManagerObj.goZmShelfScrew1);
				gameManagerObj.goZmShelfScrew1 = null;
				gameManagerObj.bScrew1OffFlg = true;
				break;
			case 2:
				if (gameManagerObj.bScrew2OffFlg) {
					yield break;
				}
				AudioManager.instance._SE_Play ("Screw", false);
				iTween.RotateTo (gameManagerObj.goZmShelfScrew2, iTween.Hash ("z", 720.0f, "time", 2.0f, "isLocal", true, "easeType", "linear"));
				TweenAlpha.Begin (gameManagerObj.goZmShelfScrew2, 1.5f, 0f);
				yield return new WaitForSeconds (1f);
				Destroy (gameManagerObj.goShelfScrew2);
				gameManagerObj.goShelfScrew2 = null;
				Destroy (gameManagerObj.goZmShelfScrew2);
				gameManagerObj.goZmShelfScrew2 = null;
				gameManagerObj.bScrew2OffFlg = true;
				break;
			}
		}
	}
	// ランプ点灯処理
	private IEnumerator lightingLump() {
		// 電球を点かせる処理
		gameManagerObj.goLightingLamp = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View10/LightingLamp", gameManagerObj.goUIPanel.transform, new Vector3 (1, 1, 1), new Vector3 (5, 0, 0));
		// The lit bulb fades in over 1 s. bLightingFlg is set at once, which lifts the darkness
		// checks in zoomStartClick and footerViewChangeClick.
		TweenAlpha.Begin (gameManagerObj.goLightingLamp, 1f, 1f);
		gameManagerObj.bLightingFlg = true;
		yield return new WaitForSeconds (0.7f);
		// 黒幕を消しておく
		TweenAlpha.Begin (goBlack, 1f, 0f);
		// goBlack fades out over 1 s and is destroyed 2 s later. The field is cleared at once, so
		// view changes no longer reach that object.
		Destroy (goBlack, 2f);
		goBlack = null;
		// This is where movement is unlocked after both lighting sequences lock it.
		gameManagerObj.bMoveOKFlg = true;
	}
	// スイッチのバーの場所を調整する
	private int setBarPos(int barPos) {
		// Moves a bar through 0, 1, 2, 3 and back to 0; any value outside 0 to 3 gives 0.
		int rtnPos = 0;
		// バーの位置の変更
		switch (barPos) {
		case 0:
			rtnPos = 1;
			break;
		case 1:
			rtnPos = 2;
			break;
		case 2:
			rtnPos = 3;
			break;
		case 3:
			rtnPos = 0;
			break;
		}
		return rtnPos;
	}
	// バーの位置から表示画像を返す
	private string barSprite(int barPos) {
		// Values 0 and 2 both draw the centre lever, 1 draws it up and 3 down, so a bar passes the
		// centre twice per cycle. Any other value gives an empty sprite name.
		string rtnSprite = string.Empty;
		// バーの位置の変更
		switch (barPos) {
		case 0:
			rtnSprite = "bg10_LeverCenter";
			break;
		case 1:
			rtnSprite = "bg10_LeverUp";
			break;
		case 2:
			rtnSprite = "bg10_LeverCenter";
			break;
		case 3:
			rtnSprite = "bg10_LeverDown";
			break;
		}
		return rtnSprite;
	}
	// 今ある生成物を消す
	public void allObjDestroy () {
		// 画面移動をした際の戻した場合、生成した物を消す
		if (goBlack) {
			// Destroys the objects this stage places on the main panel, the same set
			// footerViewChangeClick clears, starting with the dark cover; zoom-panel objects are
			// not touched here.
			Destroy (goBlack);
			goBlack = null;
		}
		if (goSumiOnPaper) {
			Destroy (goSumiOnPaper);
			goSumiOnPaper = null;
		}
		if (goRenchi) {
			Destroy (goRenchi);
			goRenchi = null;
		}
		if (goClothInFirePlace) {
			Destroy (goClothInFirePlace);
			goClothInFirePlace = null;
		}
		if (goBoxInFirePlace) {
			Destroy (goBoxInFirePlace);
			goBoxInFirePlace = null;
		}
		if (goFireView) {
			Destroy (goFireView);
			goFireView = null;
		}
		if (goKeyInFirePlace) {
			Destroy (goKeyInFirePlace);
			goKeyInFirePlace = null;
		}
		if (goTakigiOnView) {
			Destroy (goTakigiOnView);
			goTakigiOnView = null;
		}
	}
	// ボタンをクリックしたときの処理関連
	public void homeMove() {
		// Stage objects are removed before the GameManager's home or room-select coroutine starts.
		allObjDestroy ();
		gameManagerObj.StartCoroutine ("baseHomeMove");
	}
	public void roomSelectMove() {
		allObjDestroy ();
		gameManagerObj.StartCoroutine ("baseRoomSelectMove");
	}
}
