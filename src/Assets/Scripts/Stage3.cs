/*
 * Runs a five-step road puzzle on view 4, handing the shared work (view changes, zoom, items,
 * talk, exits) to the GameManager on the same GameObject and sharing its flags and objects. Each
 * nextStep call raises iRoadStep, and changeRoadSprite uses that step to pick the road sprite, the
 * hint prefab and, through risuClick, the talk index. At step 5 the road is hidden and a
 * five-button color board appears. Tapping a button cycles its color index 1–5 on both the zoomed
 * board and the normal board. When the indices match secretWordBoard, the board fades out and the
 * road returns for step 6, while returnBg1 puts the step and colors back to their start.
 * bMoveOKFlg blocks input during every fade and transition.
 */
using UnityEngine;
using MyLibrary;
using System.Collections;
using System.Collections.Generic;

public class Stage3 : MonoBehaviour {
	private GameObject masterObj;
	/// <summary>
	/// GameManager component on this same GameObject, fetched in Awake; nearly every method reads
	/// or writes its fields, so Awake has to run before any handler here.
	/// </summary>
	private GameManager gameManagerObj;

	/// <summary>
	/// Hint character prefab for the current road step; changeRoadSprite destroys it and loads
	/// "QuestionRisu" plus the step number for steps 1 to 5.
	/// </summary>
	private GameObject goQuestionRisu;
	private GameObject goButtonYes;
	private GameObject goButtonNo;

	/// <summary>
	/// Normal-view board that exists only at road step 5; its five ImgNum child sprites are cached
	/// below so color taps can update them without a lookup.
	/// </summary>
	private GameObject goBoard;
	private GameObject goBoardButton1;
	private GameObject goBoardButton2;
	private GameObject goBoardButton3;
	private GameObject goBoardButton4;
	private GameObject goBoardButton5;
	private UISprite uisBoardButton1;
	private UISprite uisBoardButton2;
	private UISprite uisBoardButton3;
	private UISprite uisBoardButton4;
	private UISprite uisBoardButton5;

	/// <summary>
	/// Zoomed board created by zoomStartClick for "Board" and destroyed on zoom end, on a new zoom,
	/// or when the view changes away from 4.
	/// </summary>
	private GameObject goZmBoard;
	private GameObject goZmBoardButton1;
	private GameObject goZmBoardButton2;
	private GameObject goZmBoardButton3;
	private GameObject goZmBoardButton4;
	private GameObject goZmBoardButton5;
	private UISprite uisZmBoardButton1;
	private UISprite uisZmBoardButton2;
	private UISprite uisZmBoardButton3;
	private UISprite uisZmBoardButton4;
	private UISprite uisZmBoardButton5;
	/// <summary>
	/// Argument pair built by inputLockPanelColor so it can call zoomEndClick the same way the
	/// close button does: index 0 is a number, index 1 is the zoom type.
	/// </summary>
	private string[] zoomArr;

	/// <summary>
	/// Black fade overlay used only by gateClick; the existence check there stops a second overlay
	/// from stacking.
	/// </summary>
	private GameObject goBlackOut;

	private string strLockWord = "8012";
	/// <summary>
	/// Compared with the five color indices joined as digits; the start indices 1,2,3,4,5 give
	/// "12345", so the board always starts unsolved.
	/// </summary>
	private string secretWordBoard = "14532";

	/// <summary>
	/// Blocks risuClick and questionRisuClick while nextStep or returnBg1 runs, separately from the
	/// GameManager's bMoveOKFlg.
	/// </summary>
	private bool bRisuTapOkFlg = true;
	/// <summary>
	/// Road progress from 1 to 6: nextStep adds 1 per confirmed answer, solving the board takes it
	/// from 5 to 6, and returnBg1 sets it back to 1.
	/// </summary>
	private int iRoadStep = 1;

	/// <summary>
	/// baseAwake runs first, and the stage number and view count are set afterwards;
	/// panelViewNumber 4 makes the road view the starting view.
	/// </summary>
	private void Awake() {
		masterObj = this.gameObject.transform.root.gameObject;
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		gameManagerObj.baseAwake();
		GameinfoScript.challengeStageNum = 3; //ステージ番号
		gameManagerObj.iChalengeStage = 3;
		gameManagerObj.iViewNum = 3; //背景枚数
		gameManagerObj.panelViewNumber = 4; //どこの背景から開始か
	}

	/// <summary>
	/// baseStart must run before these assignments. All the listed GameManager progress flags are
	/// set to true and all four ending flags are cleared before the road view is built.
	/// </summary>
	private void Start() {
		gameManagerObj.baseStart();

		gameManagerObj.iHintMaxPage = 2; //ヒントのページ数
		gameManagerObj.iHintStartIndex = 9; //ヒントの開始セル

		gameManagerObj.keyFlg = true;
		gameManagerObj.bDriverSetFlg = true; //ドライバーを使ったか
		gameManagerObj.bGateOpenFlg = true; //ゲートの扉を開けるトリガー
		gameManagerObj.bBarrelFlg = true; //樽がおかれたか
		gameManagerObj.bLockPanelOpenFlg = true; //ロックパネルが開いたか
		gameManagerObj.bHariganeReleaseFlg = true; //針金を取ってもいいか判定
		gameManagerObj.bLumpOnFlg = true; //塊を乗せたか
		gameManagerObj.bShelfUnderLeftFlg = true; //下の棚の鍵が開いたか
		gameManagerObj.bLockPanelReleaseFlg = true; //ロックパネルの鍵を開けていいか
		gameManagerObj.bLeverSetFlg = true; //レバーの箱がセットしてあるか
		gameManagerObj.bGateOpenFlg = true; //ゲートが見開きかどうか

		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;

		AudioManager.instance._BGM_SetData("Game2", false, 1.0f, true);
		AudioManager.instance._BGM_Play("Game2");

		// Starting color index for each board slot; returnBg1 restores these same values.
		gameManagerObj.iLockNumberColor1 = 1;
		gameManagerObj.iLockNumberColor2 = 2;
		gameManagerObj.iLockNumberColor3 = 3;
		gameManagerObj.iLockNumberColor4 = 4; 
		gameManagerObj.iLockNumberColor5 = 5;

		//背景表示設定
		gameManagerObj.goPanelView1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4", gameManagerObj.goUIPanel.transform);
		// The road object and its UISprite are cached on the GameManager; footerViewChangeClick
		// recreates them if allObjDestroy has removed them.
		gameManagerObj.goRoad = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Road", gameManagerObj.goUIPanel.transform);
		gameManagerObj.uisRoad = (UISprite)gameManagerObj.goRoad.GetComponent("UISprite");
		goQuestionRisu = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/QuestionRisu1", gameManagerObj.goUIPanel.transform);
		//ゲーム内フッターボタンの表示
		gameManagerObj.setFotterButtonActive();
		gameManagerObj.gbmFooterBtnCenter.intArgument = 1;

		// Gives the stage's starting item; itemGet returns early if the GameManager already marks
		// it as held.
		itemGet("Item1");
	}
	
	private void Update() {
	}

	/// <summary>
	/// Ignored while input is locked. Any gallery pickup is removed first, and the base handler
	/// runs before the stage-specific rebuild of view 4 or the cleanup of other views.
	/// </summary>
	private void footerViewChangeClick(int paramViewNumber) {
		if (!gameManagerObj.bMoveOKFlg)
			return;

		if (gameManagerObj.goGalleryItem) {
			Destroy(gameManagerObj.goGalleryItem);
			gameManagerObj.goGalleryItem = null;
		}

		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);

		switch(paramViewNumber) {
			case 4:
				// allObjDestroy destroys the road, so coming back to view 4 after it rebuilds the
				// road and re-caches its sprite before changeRoadSprite writes to it.
				if (!gameManagerObj.goRoad) {
					gameManagerObj.goRoad = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Road", gameManagerObj.goUIPanel.transform);
					gameManagerObj.uisRoad = (UISprite)gameManagerObj.goRoad.GetComponent("UISprite");
				}
				changeRoadSprite();
				// The board was destroyed when the player left view 4, so at step 5 it is rebuilt
				// here. Its sprites come from the GameManager's color indices, so taps made
				// earlier still show.
				if (iRoadStep == 5) {
					goBoard = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Board", gameManagerObj.goUIPanel.transform);
					gameManagerObj.goRoad.SetActive(false);
					uisBoardButton1 = (UISprite)goBoard.transform.FindChild("ImgNum1").gameObject.GetComponent("UISprite");
					uisBoardButton2 = (UISprite)goBoard.transform.FindChild("ImgNum2").gameObject.GetComponent("UISprite");
					uisBoardButton3 = (UISprite)goBoard.transform.FindChild("ImgNum3").gameObject.GetComponent("UISprite");
					uisBoardButton4 = (UISprite)goBoard.transform.FindChild("ImgNum4").gameObject.GetComponent("UISprite");
					uisBoardButton5 = (UISprite)goBoard.transform.FindChild("ImgNum5").gameObject.GetComponent("UISprite");
					uisBoardButton1.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor1);
					uisBoardButton2.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor2);
					uisBoardButton3.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor3);
					uisBoardButton4.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor4);
					uisBoardButton5.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor5);
				}
				// The gallery pickup appears at step 3 only while the PlayerPrefs key reads 0 (an
				// unset key also reads 0), and only if none exists yet; changeRoadSprite makes the
				// same check, so no duplicate is created.
				if (PlayerPrefs.GetInt("iGalleryNo02") == 0)
				if (iRoadStep == 3)
				if (!gameManagerObj.goGalleryItem) {
					gameManagerObj.goGalleryItem = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery2", gameManagerObj.goUIPanel.transform);
				}
			break;
			default:
				// Any other view clears the board, the zoomed board and the hint, but it keeps the
				// road object.
				if (goBoard) {
					Destroy(goBoard);
					goBoard = null;
				}
				if (goZmBoard) {
					Destroy(goZmBoard);
					goZmBoard = null;
				}
				if (goQuestionRisu) {
					Destroy(goQuestionRisu);
					goQuestionRisu = null;
				}
			break;
		}
	}
	/// <summary>
	/// Public entry point for view changes from buttons; it goes through the same input lock.
	/// </summary>
	public void doorMove(int moveNo) {
		footerViewChangeClick(moveNo);
	}

	private void doorClick() {
		gameManagerObj.baseDoorClick();
	}

	/// <summary>
	/// For "Item1" the icon name is set here; for any other type, iconSpriteName keeps whatever
	/// value it last had when it is passed to baseItemGet.
	/// </summary>
	public void itemGet(string itemType) {
		switch(itemType) {
			case "Item1": 
				if (gameManagerObj.item1GetFlg) return;
				gameManagerObj.iconSpriteName = "Iconitem_Harigane";
			break; 
		}
		gameManagerObj.baseItemGet(itemType, gameManagerObj.iconSpriteName);
	}

	private void itemChoiceOn(string[] argumentArr) {
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}

	/// <summary>
	/// argumentArr[0] must parse as an int (int.Parse throws otherwise), and [1] is the zoom type.
	/// "Item1" zooms are ignored, and any open zoom objects are cleared before the base handler
	/// runs.
	/// </summary>
	public void zoomStartClick(string[] argumentArr) {
		if (!gameManagerObj.bMoveOKFlg)
			return;

		int iArgNo = int.Parse(argumentArr[0]);
		string strZoomType = argumentArr[1];
		if (strZoomType == "Item1")
			return;

		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(strZoomType, iArgNo);

		switch (strZoomType) {
			case "Board":
				goZmBoard = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmBoard", gameManagerObj.goUIPanel.transform);
				gameManagerObj.callZmBg();

				// These zoomed sprites are the ones inputLockPanelColor updates together with the
				// normal board, so both boards show the same colors.
				goZmBoardButton1 = goZmBoard.transform.FindChild("ImgNum1").gameObject;
				goZmBoardButton2 = goZmBoard.transform.FindChild("ImgNum2").gameObject;
				goZmBoardButton3 = goZmBoard.transform.FindChild("ImgNum3").gameObject;
				goZmBoardButton4 = goZmBoard.transform.FindChild("ImgNum4").gameObject;
				goZmBoardButton5 = goZmBoard.transform.FindChild("ImgNum5").gameObject;
				uisZmBoardButton1 = (UISprite)goZmBoardButton1.GetComponent("UISprite");
				uisZmBoardButton2 = (UISprite)goZmBoardButton2.GetComponent("UISprite");
				uisZmBoardButton3 = (UISprite)goZmBoardButton3.GetComponent("UISprite");
				uisZmBoardButton4 = (UISprite)goZmBoardButton4.GetComponent("UISprite");
				uisZmBoardButton5 = (UISprite)goZmBoardButton5.GetComponent("UISprite");
				uisZmBoardButton1.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor1);
				uisZmBoardButton2.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor2);
				uisZmBoardButton3.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor3);
				uisZmBoardButton4.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor4);
				uisZmBoardButton5.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor5);
				break;
			default:
			break;
		}
	}

	/// <summary>
	/// Returns without closing anything while bMoveOKFlg is false, which is why inputLockPanelColor
	/// re-enables input before calling it.
	/// </summary>
	private void zoomEndClick(string[] argumentArr) {
		if (!gameManagerObj.bMoveOKFlg)
			return;

		int iArgNo = int.Parse(argumentArr[0]);
		string strZoomType = argumentArr[1];

		gameManagerObj.baseZoomEndClick(strZoomType, iArgNo);

		switch (strZoomType) {
			case "Board":
				Destroy(goZmBoard);
				goZmBoard = null;
				break;
			default:
			break;
		}
		// Frees the assets of the destroyed zoom prefab.
		Resources.UnloadUnusedAssets();
	}

	private void zmObjAllNoneActive() {
		gameManagerObj.baseZmObjAllNoneActive();
		if (goZmBoard) {
			Destroy(goZmBoard);
			goZmBoard = null;
		}
	}

	private void inputLockPanel() {
	}

	/// <summary>
	/// Maps a color index 1–5 to a zoomed-board sprite; any other value returns an empty string. It
	/// must stay in the same color order as getButtonSpriteName.
	/// </summary>
	public string getZmButtonSpriteName(int iColorNo) {
		string sprName = string.Empty;
		switch (iColorNo) {
			case 1:
			sprName = "bg4_ZmBoad_Red";
			break;
			case 2:
			sprName = "bg4_ZmBoad_Blue";
			break;
			case 3:
			sprName = "bg4_ZmBoad_Yellow";
			break;
			case 4:
			sprName = "bg4_ZmBoad_Green";
			break;
			case 5:
			sprName = "bg4_ZmBoad_Black";
			break;
		}
		return sprName;
	}
	/// <summary>
	/// Same mapping for the normal board: 1 red, 2 blue, 3 yellow, 4 green, 5 black, and an empty
	/// string otherwise.
	/// </summary>
	public string getButtonSpriteName(int iColorNo) {
		string sprName = string.Empty;
		switch (iColorNo) {
			case 1:
			sprName = "bg4_Boad_Red";
			break;
			case 2:
			sprName = "bg4_Boad_Blue";
			break;
			case 3:
			sprName = "bg4_Boad_Yellow";
			break;
			case 4:
			sprName = "bg4_Boad_Green";
			break;
			case 5:
			sprName = "bg4_Boad_Black";
			break;
		}
		return sprName;
	}
	/// <summary>
	/// Coroutine run when a color button is tapped. Once the board is solved, further taps do
	/// nothing. It writes to both the zoomed and the normal button sprites, so both boards have to
	/// exist, as they do when the zoom is opened at step 5.
	/// </summary>
	private IEnumerator inputLockPanelColor(string[] argumentArr) {
		if (gameManagerObj.bColorPanelOKFlg) //既にクリアしていればタップ処理なし
			yield break;

		int maxNum = 5;
		// A btnNo outside 1–5 changes no color, but the password is still rebuilt and checked
		// below.
		int btnNo = int.Parse(argumentArr[0]);
		string btnType = argumentArr[1];
		AudioManager.instance._SE_Play("SafeButton", false); //クリック音

		string spriteName = string.Empty; 
		switch (btnNo) { //それぞれの表示処理
			case 1:
				// Cycles 1→2→3→4→5→1; for example, a slot at 5 goes to 6 and wraps back to 1.
				gameManagerObj.iLockNumberColor1++;
				if (gameManagerObj.iLockNumberColor1 > maxNum)
					gameManagerObj.iLockNumberColor1 = 1; //表示が1～5で切替
				uisZmBoardButton1.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor1);
				uisBoardButton1.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor1);
				break;
			case 2:
				gameManagerObj.iLockNumberColor2++;
				if (gameManagerObj.iLockNumberColor2 > maxNum)
					gameManagerObj.iLockNumberColor2 = 1; //表示が1～5で切替
				uisZmBoardButton2.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor2);
				uisBoardButton2.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor2);
				break;
			case 3:
				gameManagerObj.iLockNumberColor3++;
				if (gameManagerObj.iLockNumberColor3 > maxNum)
					gameManagerObj.iLockNumberColor3 = 1; //表示が1～5で切替
				uisZmBoardButton3.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor3);
				uisBoardButton3.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor3);
				break;
			case 4:
				gameManagerObj.iLockNumberColor4++;
				if (gameManagerObj.iLockNumberColor4 > maxNum)
					gameManagerObj.iLockNumberColor4 = 1; //表示が1～5で切替
				uisZmBoardButton4.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor4);
				uisBoardButton4.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor4);
				break;
			case 5:
				gameManagerObj.iLockNumberColor5++;
				if (gameManagerObj.iLockNumberColor5 > maxNum)
					gameManagerObj.iLockNumberColor5 = 1; //表示が1～5で切替
				uisZmBoardButton5.spriteName = getZmButtonSpriteName(gameManagerObj.iLockNumberColor5);
				uisBoardButton5.spriteName = getButtonSpriteName(gameManagerObj.iLockNumberColor5);
				break;
			default:
			break;
		}

		//パスワードを作る
		gameManagerObj.strLockText = gameManagerObj.iLockNumberColor1.ToString() + gameManagerObj.iLockNumberColor2.ToString() +
			gameManagerObj.iLockNumberColor3.ToString() + gameManagerObj.iLockNumberColor4.ToString() + gameManagerObj.iLockNumberColor5.ToString();

		//パスワードと比較し、正解なら開く
		if ((secretWordBoard == gameManagerObj.strLockText) && (gameManagerObj.bColorPanelOKFlg == false)) {
			// Reached when the joined indices equal secretWordBoard, for example slots at
			// 1,4,5,3,2 give "14532"; input stays locked through the flash.
			gameManagerObj.bMoveOKFlg = false;
			AudioManager.instance._SE_Play("KeyOpen", false); //扉解除の音

			//ロックパネルクリア
			gameManagerObj.bColorPanelOKFlg = true;
			// Moves from step 5 to step 6, so risuClick and changeRoadSprite now use their step-6
			// branches.
			iRoadStep++;
			gameManagerObj.bMoveOKFlg = false;
			//白フラッシュ再生
			float fWaitTime = 0.2F;
			// White flash drawn at depth 3000 so it sits above the board: it fades to 0.6 over 0.2
			// s and then back to 0.
			gameManagerObj.goWhite = MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut", gameManagerObj.goUIPanel.transform);
			UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			uisWhite.depth = 3000;
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.6F);
			yield return new WaitForSeconds(fWaitTime);
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.0F);
			yield return new WaitForSeconds(fWaitTime);

			// Input must be enabled again here, because zoomEndClick returns early while
			// bMoveOKFlg is false.
			gameManagerObj.bMoveOKFlg = true;
			Destroy(gameManagerObj.goWhite);
			gameManagerObj.goWhite = null;

			zoomArr = new string[2];
			zoomArr[0] = "1";
			zoomArr[1] = "Board";
			zoomEndClick(zoomArr);

			gameManagerObj.bMoveOKFlg = false;
			yield return new WaitForSeconds(0.5F);
			float fAlphaTime = 2F;
			// The board and hint fade out over 2 s while the road fades in with the step-6 sprite
			// and an active collider; the 2.4 s wait lets the tweens finish before the objects are
			// destroyed.
			MyMethod._setTweenAlpha(ref goBoard, string.Empty, fAlphaTime, 1.0F, 0.0F);
			MyMethod._setTweenAlpha(ref goQuestionRisu, string.Empty, fAlphaTime, 1.0F, 0.0F);
			AudioManager.instance._SE_Play("Shine", false); //帰還開放の音
			gameManagerObj.uisRoad.alpha = 0.0F;
			gameManagerObj.goRoad.SetActive(true);
			gameManagerObj.uisRoad.spriteName = "bg4_1Road";
			gameManagerObj.bcRoad = gameManagerObj.goRoad.GetComponent<BoxCollider>();
			gameManagerObj.bcRoad.enabled = true;
			MyMethod._setTweenAlpha(ref gameManagerObj.goRoad, string.Empty, fAlphaTime, 0.0F, 1.0F);
			yield return new WaitForSeconds(fAlphaTime * 1.2F);
			Destroy(goBoard);
			goBoard = null;
			Destroy(goQuestionRisu);
			goQuestionRisu = null;
			// Talk 163 is the same entry risuClick uses at step 6.
			gameManagerObj.GCtalkingframemanager.StartTalking(163);
		}
	}

	public void leverClick() {
	}

	/// <summary>
	/// Fades to black over 0.7 s, switches to view 4 under cover, then fades back in and removes
	/// the overlay. If an overlay already exists, it is reused without a new fade-in.
	/// </summary>
	public IEnumerator gateClick() {
		if (!gameManagerObj.bMoveOKFlg)
			yield break;

		AudioManager.instance._SE_Play("Walk", false); //歩く音
		float blackWaitTime = 1.0F;
		if (!goBlackOut) {
			goBlackOut = MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", gameManagerObj.goUIPanel.transform);
			TweenAlpha.Begin(goBlackOut, 0.7F, 1.0F);
		}
		yield return new WaitForSeconds(0.7F);
		footerViewChangeClick(4);
		TweenAlpha.Begin(goBlackOut, 0.7F, 0.0F);
		yield return new WaitForSeconds(0.7F);
		Destroy(goBlackOut);
		goBlackOut = null;
	}

	/// <summary>
	/// The talk entry is chosen by road step; a step outside 1–6 leaves talkIndex at 0.
	/// </summary>
	public void risuClick() {
		if (!gameManagerObj.bMoveOKFlg || !bRisuTapOkFlg)
			return;
			int talkIndex = 0;
		
		AudioManager.instance._SE_Play("Zoom", false);
		switch (iRoadStep) {
			case 1:
				talkIndex = 4;
				break;
			case 2:
				talkIndex = 30;
				break;
			case 3:
				talkIndex = 61;
				break;
			case 4:
				talkIndex = 93;
				break;
			case 5:
				talkIndex = 133;
				break;
			case 6:
				talkIndex = 163;
				break;
		}
		gameManagerObj.GCtalkingframemanager.StartTalking(talkIndex);
	}
	/// <summary>
	/// Same gating as risuClick, but the caller supplies the talk index.
	/// </summary>
	public void questionRisuClick(int talkIndex) {
		if (!gameManagerObj.bMoveOKFlg || !bRisuTapOkFlg)
			return;
		AudioManager.instance._SE_Play("Zoom", false);
		gameManagerObj.GCtalkingframemanager.StartTalking(talkIndex);
	}

	public void exitClick() {
		gameManagerObj.StartCoroutine("baseExitClick");
	}

	/// <summary>
	/// Replaces the hint prefab for the current step and frees the old assets; at step 6 no hint is
	/// loaded. Steps 2 and 3 share a road sprite, and step 3 also places the gallery pickup.
	/// </summary>
	public void changeRoadSprite() { //issue 63
		Destroy(goQuestionRisu);
		goQuestionRisu = null;
		Resources.UnloadUnusedAssets();
		if (iRoadStep <= 5) {
			goQuestionRisu = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/QuestionRisu" + iRoadStep.ToString(), gameManagerObj.goUIPanel.transform);
		}
		string strSprName = string.Empty;
		switch (iRoadStep) {
			case 1: //とりあえず直進
				strSprName = "bg4_3Road";
				break;
			case 2: //左へ
				strSprName = "bg4_4Road";
				break;
			case 3: //3回め
				strSprName = "bg4_4Road";
				if (PlayerPrefs.GetInt("iGalleryNo02") == 0) {
					if (!gameManagerObj.goGalleryItem) {
						gameManagerObj.goGalleryItem = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery2", gameManagerObj.goUIPanel.transform);
					}
				}
				break;
			case 4: //右へ
				strSprName = "bg4_5Road";
				break;
			case 5: //板を挟めるようになる
				// At step 5 the road is hidden and strSprName stays empty, so the hidden road gets
				// an empty sprite name; the board takes the road's place.
				if (gameManagerObj.goRoad)
					gameManagerObj.goRoad.SetActive(false);
				break;
			case 6: //ビンゴ
				strSprName = "bg4_1Road";
				// Step 6 turns the road's collider back on so the road can be tapped again; it
				// requires goRoad to exist.
				gameManagerObj.bcRoad = gameManagerObj.goRoad.GetComponent<BoxCollider>();
				gameManagerObj.bcRoad.enabled = true;
				break;
		}
		gameManagerObj.uisRoad.spriteName = strSprName;
		
	}

	/// <summary>
	/// Hides the center footer button and creates Yes/No buttons at fixed positions if they are
	/// missing. Only a correct answer points Yes at nextStep; otherwise Yes keeps the function set
	/// on its prefab.
	/// </summary>
	public void callYesNoButton(bool bCorrectFlg) {
		gameManagerObj.goFooterBtnCenter.SetActive(false);
		if (!goButtonYes) {
			goButtonYes = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ButtonYes", gameManagerObj.goUIPanel.transform, new Vector3(1.0F, 1.0F, 1.0F), 
			                                                       new Vector3(-124.0F, -451.0F, 0.0F));
		}
		if (bCorrectFlg) {
			GameButtonManager buttonMgr = (GameButtonManager)goButtonYes.GetComponent("GameButtonManager");
			buttonMgr.functionName = "nextStep";
		}
		if (!goButtonNo) {
			goButtonNo = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ButtonNo", gameManagerObj.goUIPanel.transform, new Vector3(1.0F, 1.0F, 1.0F), 
			                                                 new Vector3(124.0F, -451.0F, 0.0F));
		}
	}
	/// <summary>
	/// Locks both input flags, advances the step and starts a 1 s fade to black. It swaps the road
	/// and hint while the screen is dark, then fades back in and unlocks input after another
	/// second.
	/// </summary>
	public IEnumerator nextStep() {
		gameManagerObj.bMoveOKFlg = false;
		bRisuTapOkFlg = false;
		AudioManager.instance._SE_StopALL(false);
		AudioManager.instance._SE_Play("Button", false);

		iRoadStep++;

		if (gameManagerObj.goGalleryItem) {
			Destroy(gameManagerObj.goGalleryItem);
			gameManagerObj.goGalleryItem = null;
		}
		
		gameManagerObj.methodObj.StartCoroutine("WaitForBlackOut", 1.0F);
		destroyYesNoButton();
		gameManagerObj.bMoveOKFlg = false;
		yield return new WaitForSeconds(1.0F);
		AudioManager.instance._SE_Play("Walk", false);
		changeRoadSprite();
		gameManagerObj.methodObj.StartCoroutine("WaitForBlackIn", 1.0F);
		// Step 5 replaces the road with the board; its button sprites are cached here so color
		// taps can update them.
		if (iRoadStep == 5) { //次の道は違うので、ホワイトボードを出現 
			goBoard = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Board", gameManagerObj.goUIPanel.transform);
			gameManagerObj.goRoad.SetActive(false);
			goBoardButton1 = goBoard.transform.FindChild("ImgNum1").gameObject;
			goBoardButton2 = goBoard.transform.FindChild("ImgNum2").gameObject;
			goBoardButton3 = goBoard.transform.FindChild("ImgNum3").gameObject;
			goBoardButton4 = goBoard.transform.FindChild("ImgNum4").gameObject;
			goBoardButton5 = goBoard.transform.FindChild("ImgNum5").gameObject;
			uisBoardButton1 = (UISprite)goBoardButton1.GetComponent("UISprite");
			uisBoardButton2 = (UISprite)goBoardButton2.GetComponent("UISprite");
			uisBoardButton3 = (UISprite)goBoardButton3.GetComponent("UISprite");
			uisBoardButton4 = (UISprite)goBoardButton4.GetComponent("UISprite");
			uisBoardButton5 = (UISprite)goBoardButton5.GetComponent("UISprite");
		}
		yield return new WaitForSeconds(1.0F);
		gameManagerObj.bMoveOKFlg = true;
		bRisuTapOkFlg = true;
		gameManagerObj.goFooterBtnCenter.SetActive(true);
	}

	/// <summary>
	/// Fades out, clears all stage objects and switches to view 1. The switch only happens if
	/// bMoveOKFlg is still true at that point, because footerViewChangeClick checks it. The step
	/// and colors are reset only after the fade-in, so the next visit to view 4 starts at step 1.
	/// </summary>
	public IEnumerator returnBg1() {
		bRisuTapOkFlg = false;
		destroyYesNoButton();
		gameManagerObj.methodObj.StartCoroutine("WaitForBlackOut", 1.0F);
		yield return new WaitForSeconds(1.0F);
		allObjDestroy();
		footerViewChangeClick(1); //issue 63
		gameManagerObj.bMoveOKFlg = false;
		gameManagerObj.methodObj.StartCoroutine("WaitForBlackIn", 1.0F);
		yield return new WaitForSeconds(1.2F);
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		AudioManager.instance._SE_StopALL(false);
		AudioManager.instance._SE_Play("Button", false);

		iRoadStep = 1;
		gameManagerObj.iLockNumberColor1 = 1;
		gameManagerObj.iLockNumberColor2 = 2;
		gameManagerObj.iLockNumberColor3 = 3;
		gameManagerObj.iLockNumberColor4 = 4; 
		gameManagerObj.iLockNumberColor5 = 5;
		gameManagerObj.bMoveOKFlg = true;
		bRisuTapOkFlg = true;
	}

	/// <summary>
	/// Ends any running talk first, then destroys both buttons, frees their assets and shows the
	/// center footer button again.
	/// </summary>
	public void destroyYesNoButton() {
		gameManagerObj.GCtalkingframemanager.EndTalking(); //issue 75 NoがTalking消さないので念のため
		AudioManager.instance._SE_StopALL(false);
		AudioManager.instance._SE_Play("Button", false);
		Destroy(goButtonYes);
		goButtonYes = null;
		Destroy(goButtonNo);
		goButtonNo = null;
		Resources.UnloadUnusedAssets();
		gameManagerObj.goFooterBtnCenter.SetActive(true);
	}

	/// <summary>
	/// These handlers pass straight to the GameManager's shared implementations, so their behavior
	/// is defined there.
	/// </summary>
	public void gatePanelLockClick(string actType) {
		gameManagerObj.baseGatePanelLockClick(actType);
	}
	public void barrelClick(string actType) {
		gameManagerObj.baseBarrelClick(actType);
	}
	public void kinomiClick() {
			gameManagerObj.baseKinomiClick();
	}
	public void stoneClick() {
			gameManagerObj.baseStoneClick();
	}
	public void kirikabuClick() { //NOEDITだよ
		AudioManager.instance._SE_Play("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17, "Common"); 
	}
	public void wellClick() { //NOEDITだよ
			gameManagerObj.baseWellClick();

	}
	public void wellUpperClick() {
		gameManagerObj.baseWellUpperClick();
	}
	public void doorBg3Click() {
		gameManagerObj.baseDoorBg3Click();
	}
	/// <summary>
	/// argumentArr[0] must parse as an int and [1] is the type, as in zoomStartClick.
	/// </summary>
	public void shelfUpperClick(string[] argumentArr) {
		int iArgNo = int.Parse(argumentArr[0]);
		string strType = argumentArr[1];
		gameManagerObj.baseShelfUpperClick(strType, iArgNo);
	}
	public void shelfUnderClick(string[] argumentArr) {
		int iArgNo = int.Parse(argumentArr[0]);
		string strType = argumentArr[1];
			gameManagerObj.baseShelfUnderClick(strType, iArgNo);
	}
	public void lumpClick() { //NOEDITだよ
			gameManagerObj.baseLumpClick();
			
	}
	public void potClick() { //NOEDITだよ
	}
	/// <summary>
	/// Both driver handlers play the same solo talk 30 from the "Common" set.
	/// </summary>
	public void driverHandClick() {
		AudioManager.instance._SE_Play("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");  //ドライバー持ってるよ！
	}
	public void driverClick() {
		AudioManager.instance._SE_Play("Button", false);
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");  //ドライバー持ってるよ！
	}
	private void shelfUnderKeyClick() {
	}
	/// <summary>
	/// Unlike leaving the view, this also destroys the road object, so footerViewChangeClick has to
	/// recreate it on the next visit to view 4.
	/// </summary>
	public void allObjDestroy() {
		Destroy(goQuestionRisu);
		goQuestionRisu = null;
		Destroy(gameManagerObj.goRoad);
		gameManagerObj.goRoad = null;
		if (goBoard) {
			Destroy(goBoard);
			goBoard = null;
		}
		if (goZmBoard) {
			Destroy(goZmBoard);
			goZmBoard = null;
		}
		if (goQuestionRisu) {
			Destroy(goQuestionRisu);
			goQuestionRisu = null;
		}
	}

	/// <summary>
	/// Clears the stage objects before the GameManager's coroutine, started by name, leaves the
	/// stage.
	/// </summary>
	public void homeMove() {
		allObjDestroy();
		gameManagerObj.StartCoroutine("baseHomeMove");
	}

	public void roomSelectMove() {
		allObjDestroy();
		gameManagerObj.StartCoroutine("baseRoomSelectMove");
	}
}
