/*
 * Manages inventory icons in the header item box, the single shared selection background, dialogue
 * sprites with their footer, the paged help panel, and click handlers for scene objects that play
 * a sound, start a solo talk line or flip a cover sprite. An item pickup claims the first free
 * slot through itemGetNo, spawns an icon under goHeaderItemBox and writes the slot and type onto
 * the icon's GameButtonManager. Later calls read those values back: selection rewrites the
 * button's functionName, and costItemIcon frees the slot by its intArgument. Open/close handlers
 * store the opposite action in the cover button's strArgument, so each click toggles. bMoveOKFlg
 * blocks overlapping scene transitions and help.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using MyLibrary;


public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Shows a picked-up item as an icon in the first free header slot, keeping one icon object,
    /// sprite and button reference per item type.
    /// </summary>
    public void baseItemGet(string itemType,string spriteName){
        // Claims a slot before the type is checked. Example: slots 1 and 2 taken, so this returns
        // 3 and marks slot 3 used. With every slot taken it returns 0, and itemIconPosition
        // matches no case, so the icon only gets its scale.
        int itemNo = itemGetNo();

		// An itemType other than Item1 to Item9 creates nothing, but the slot claimed above stays
		// marked as taken.
		switch (itemType){
			case "Item1":
				item1GetFlg = true;
				item1IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem1Icon=(UISprite)item1IconObj.GetComponent ("UISprite");
				uisItem1Icon.spriteName =spriteName;
				item1IconGbm =(GameButtonManager)item1IconObj.GetComponent ("GameButtonManager");
				// A live goZmItem1 object makes baseZoomEndClick run with the new slot number
				// before the button's arguments are written below.
				if (goZmItem1) {
					baseZoomEndClick ("Item1", itemNo);
				}
				// costItemIcon later reads this intArgument to know which slot flag to clear.
				item1IconGbm.intArgument = itemNo;
				item1IconGbm.strArgument = itemType;
				itemIconPosition(item1IconObj,itemNo);
			break;
			
			// Same sequence as Item1. Fetching the button before the sprite makes no difference,
			// because both come from the same new object.
			case "Item2":
				item2GetFlg = true;
				item2IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				item2IconGbm =(GameButtonManager)item2IconObj.GetComponent ("GameButtonManager");
				uisItem2Icon=(UISprite)item2IconObj.GetComponent ("UISprite");
				uisItem2Icon.spriteName =spriteName;
				if (goZmItem2) {
					baseZoomEndClick ("Item2", itemNo);
				}
				item2IconGbm.intArgument = itemNo;
				item2IconGbm.strArgument = itemType;
				itemIconPosition (item2IconObj,itemNo);
			break;

			case "Item3":
				item3GetFlg = true;
				item3IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem3Icon=(UISprite)item3IconObj.GetComponent ("UISprite");
				uisItem3Icon.spriteName =spriteName;
				item3IconGbm =(GameButtonManager)item3IconObj.GetComponent ("GameButtonManager");
				if (goZmItem3) {
					baseZoomEndClick ("Item3", itemNo);
				}
				item3IconGbm.intArgument = itemNo;
				item3IconGbm.strArgument = itemType;
				itemIconPosition(item3IconObj,itemNo);
				break;
			
			case "Item4":
				item4GetFlg = true;
				item4IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem4Icon=(UISprite)item4IconObj.GetComponent ("UISprite");
				uisItem4Icon.spriteName =spriteName;
				item4IconGbm =(GameButtonManager)item4IconObj.GetComponent ("GameButtonManager");
				if (goZmItem4) {
					baseZoomEndClick ("Item4", itemNo);
				}
				item4IconGbm.intArgument = itemNo;
				item4IconGbm.strArgument = itemType;
				itemIconPosition(item4IconObj,itemNo);
				break;
			
			case "Item5":
				item5GetFlg = true;
				item5IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem5Icon=(UISprite)item5IconObj.GetComponent ("UISprite");
				uisItem5Icon.spriteName =spriteName;
				item5IconGbm =(GameButtonManager)item5IconObj.GetComponent ("GameButtonManager");
				if (goZmItem5) {
					baseZoomEndClick ("Item5", itemNo);
				}
				item5IconGbm.intArgument = itemNo;
				item5IconGbm.strArgument = itemType;
				itemIconPosition(item5IconObj,itemNo);
				break;
			
			case "Item6":
				item6GetFlg = true;
				item6IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem6Icon=(UISprite)item6IconObj.GetComponent ("UISprite");
				uisItem6Icon.spriteName =spriteName;
				item6IconGbm =(GameButtonManager)item6IconObj.GetComponent ("GameButtonManager");
				if (goZmItem6) {
					baseZoomEndClick ("Item6", itemNo);
				}
				item6IconGbm.intArgument = itemNo;
				item6IconGbm.strArgument = itemType;
				itemIconPosition(item6IconObj,itemNo);
				break;
			
			case "Item7":
				item7GetFlg = true;
				item7IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem7Icon=(UISprite)item7IconObj.GetComponent ("UISprite");
				uisItem7Icon.spriteName =spriteName;
				item7IconGbm =(GameButtonManager)item7IconObj.GetComponent ("GameButtonManager");
				if (goZmItem7) {
					baseZoomEndClick ("Item7", itemNo);
				}
				item7IconGbm.intArgument = itemNo;
				item7IconGbm.strArgument = itemType;
				itemIconPosition(item7IconObj,itemNo);
				break;
			
			case "Item8":
				item8GetFlg = true;
				item8IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem8Icon=(UISprite)item8IconObj.GetComponent ("UISprite");
				uisItem8Icon.spriteName =spriteName;
				item8IconGbm =(GameButtonManager)item8IconObj.GetComponent ("GameButtonManager");
				if (goZmItem8) {
					baseZoomEndClick ("Item8", itemNo);
				}
				item8IconGbm.intArgument = itemNo;
				item8IconGbm.strArgument = itemType;
				itemIconPosition(item8IconObj,itemNo);
				break;
			
			case "Item9":
				item9GetFlg = true;
				item9IconObj = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
				uisItem9Icon=(UISprite)item9IconObj.GetComponent ("UISprite");
				uisItem9Icon.spriteName =spriteName;
				item9IconGbm =(GameButtonManager)item9IconObj.GetComponent ("GameButtonManager");
				if (goZmItem9) {
					baseZoomEndClick ("Item9", itemNo);
				}
				item9IconGbm.intArgument = itemNo;
				item9IconGbm.strArgument = itemType;
				itemIconPosition(item9IconObj,itemNo);
				break;
			
			}
	}
    
    /// <summary>
    /// argumentArr[0] is the slot number and argumentArr[1] the item type. int.Parse throws if the
    /// first entry is not an integer.
    /// </summary>
    public void baseItemChoiceOn(string[] argumentArr){
		int choiceItemNo = int.Parse(argumentArr[0]);
		string choiceItemType = argumentArr[1];

		// One highlight object serves every slot. It is created from the prefab on first use at
		// this GameManager's transform, and only reactivated after that.
		if (goItemChoiceBg == null) {
			GameObject tmpObj = (GameObject)Resources.Load("Prefabs/GameSecne/Item/ItemChoiceBg",typeof(GameObject));
			goItemChoiceBg = (GameObject)Instantiate (tmpObj,gameObject.transform.position, gameObject.transform.rotation);
		} else {
			goItemChoiceBg.SetActive (true);
		}

		// Deselects any other selected item. Its button goes back to itemChoiceOn and the shared
		// background is hidden. Choosing an item that is already selected skips its own reset.
		if (bItem1ChoiceFlg && choiceItemType != "Item1") {
			baseItemChoiceOff (goItemChoiceBg, item1IconGbm);
			bItem1ChoiceFlg = false;
		}
		if (bItem2ChoiceFlg && choiceItemType != "Item2") {
			baseItemChoiceOff (goItemChoiceBg, item2IconGbm);
			bItem2ChoiceFlg = false;
		}
		if (bItem3ChoiceFlg && choiceItemType != "Item3") {
			baseItemChoiceOff (goItemChoiceBg, item3IconGbm);
			bItem3ChoiceFlg = false;
		}
		if (bItem4ChoiceFlg && choiceItemType != "Item4") {
			baseItemChoiceOff (goItemChoiceBg, item4IconGbm);
			bItem4ChoiceFlg = false;
		}
		if (bItem5ChoiceFlg && choiceItemType != "Item5") {
			baseItemChoiceOff (goItemChoiceBg, item5IconGbm);
			bItem5ChoiceFlg = false;
		}
		if (bItem6ChoiceFlg && choiceItemType != "Item6") {
			baseItemChoiceOff (goItemChoiceBg, item6IconGbm);
			bItem6ChoiceFlg = false;
		}
		if (bItem7ChoiceFlg && choiceItemType != "Item7") {
			baseItemChoiceOff (goItemChoiceBg, item7IconGbm);
			bItem7ChoiceFlg = false;
		}
		if (bItem8ChoiceFlg && choiceItemType != "Item8") {
			baseItemChoiceOff (goItemChoiceBg, item8IconGbm);
			bItem8ChoiceFlg = false;
		}
		if (bItem9ChoiceFlg && choiceItemType != "Item9") {
			baseItemChoiceOff (goItemChoiceBg, item9IconGbm);
			bItem9ChoiceFlg = false;
		}

		// Marks the chosen item and stores zoomStartClick, its slot and its type on its icon
		// button.
		switch(choiceItemType){
			case "Item1":
				bItem1ChoiceFlg = true;
				item1IconGbm.functionName = "zoomStartClick"; 
				item1IconGbm.intArgument = choiceItemNo;
				item1IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item2":
				bItem2ChoiceFlg = true;
				item2IconGbm.functionName = "zoomStartClick"; 
				item2IconGbm.intArgument = choiceItemNo;
				item2IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item3":
				bItem3ChoiceFlg = true;
				item3IconGbm.functionName = "zoomStartClick"; 
				item3IconGbm.intArgument = choiceItemNo;
				item3IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item4":
				bItem4ChoiceFlg = true;
				item4IconGbm.functionName = "zoomStartClick"; 
				item4IconGbm.intArgument = choiceItemNo;
				item4IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item5":
				bItem5ChoiceFlg = true;
				item5IconGbm.functionName = "zoomStartClick"; 
				item5IconGbm.intArgument = choiceItemNo;
				item5IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item6":
				bItem6ChoiceFlg = true;
				item6IconGbm.functionName = "zoomStartClick"; 
				item6IconGbm.intArgument = choiceItemNo;
				item6IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item7":
				bItem7ChoiceFlg = true;
				item7IconGbm.functionName = "zoomStartClick"; 
				item7IconGbm.intArgument = choiceItemNo;
				item7IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item8":
				bItem8ChoiceFlg = true;
				item8IconGbm.functionName = "zoomStartClick"; 
				item8IconGbm.intArgument = choiceItemNo;
				item8IconGbm.strArgument = choiceItemType;
			break;
			
			case "Item9":
				bItem9ChoiceFlg = true;
				item9IconGbm.functionName = "zoomStartClick"; 
				item9IconGbm.intArgument = choiceItemNo;
				item9IconGbm.strArgument = choiceItemType;
			break;
		}

		// Needed because baseItemChoiceOff above may have just hidden the shared background.
		goItemChoiceBg.SetActive (true);

		// Only slots 1 to 6 have a background position. Any other number leaves the background
		// where it was.
		switch(choiceItemNo){
			case 1:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition1);
				break;
			case 2:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition2);
				break;
			case 3:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition3);
				break;
			case 4:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition4);
				break;
			case 5:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition5);
				break;
			case 6:
				ajustInstantiateObj(goItemChoiceBg,goHeaderItemBox,v3ChoiceBgPosition6);
				break;
		}
		AudioManager.instance._SE_Play("Button",false);
	}
    
    /// <summary>
    /// Puts the button's functionName back to itemChoiceOn and hides the shared background.
    /// targetObj is not read here.
    /// </summary>
    public void baseItemChoiceOff(GameObject targetObj,GameButtonManager targetGbm){
		targetGbm.functionName = "itemChoiceOn"; 
		goItemChoiceBg.gameObject.SetActive (false); //背景もとどす
	} 
    
    /// <summary>
    /// Scans slots 1 to iItemGetMax in order and claims the first whose flag is false. Example:
    /// flag1 true and flag2 false returns 2 and sets flag2. Only slots 1 to 6 have flags, so a
    /// higher i matches no case. The result is 0 when nothing is free.
    /// </summary>
    public int itemGetNo(){
		for (int i=1;i<=iItemGetMax;i++) {
			switch (i) {
				case 1:
					if (!bItemGetFlg1) {
						bItemGetFlg1=true;
						return i;
					}
				break;
				
				case 2:
					if (!bItemGetFlg2) {
						bItemGetFlg2=true;
						return i;
					}
				break;
				
				case 3:
					if (!bItemGetFlg3) {
						bItemGetFlg3=true;
						return i;
					}
				break;
				
				case 4:
					if (!bItemGetFlg4) {
						bItemGetFlg4=true;
						return i;
					}
				break;
				
				case 5:
					if (!bItemGetFlg5) {
						bItemGetFlg5=true;
						return i;
					}
				break;
				
				case 6:
					if (!bItemGetFlg6) {
						bItemGetFlg6=true;
						return i;
					}
				break;
				
			}
		}
		return 0;
	}
    
    /// <summary>
    /// Places an icon at its slot's local position. Slots outside 1 to 6 keep their position, but
    /// every icon gets v3IconScale.
    /// </summary>
    public void itemIconPosition(GameObject targetObj,int itemNo){
		switch (itemNo) {
			case 1:
				targetObj.transform.localPosition =v3IconPosition1;
			break;
			case 2:
				targetObj.transform.localPosition =v3IconPosition2;
			break;
			case 3:
				targetObj.transform.localPosition =v3IconPosition3;
			break;
			case 4:
				targetObj.transform.localPosition =v3IconPosition4;
			break;
			case 5:
				targetObj.transform.localPosition =v3IconPosition5;
			break;
			case 6:
				targetObj.transform.localPosition =v3IconPosition6;
			break;
		}

		targetObj.transform.localScale =v3IconScale;

	}
    
    /// <summary>
    /// goItemChoiceBg must already exist, since it is only created in baseItemChoiceOn. itemNo is
    /// not read.
    /// </summary>
    public void chgItemChoiceBg(bool bActive,int itemNo){
		goItemChoiceBg.gameObject.SetActive (bActive);
	}
	
	public void ofItemIconChoiceOtherBg(int itemNo){
		goItemChoiceBg.gameObject.SetActive (false);
	}
    
    /// <summary>
    /// Uses the slot stored on the button in baseItemGet. The icon is hidden rather than destroyed,
    /// and the item's GetFlg and choice flag are left as they were.
    /// </summary>
    public void costItemIcon(GameObject targetObj,GameButtonManager targetGbm){
		int itemNo = targetGbm.intArgument;
		// The icon and the shared highlight both disappear at once.
		targetObj.gameObject.SetActive (false);
		goItemChoiceBg.SetActive (false);
		//アイテムを捨てたよスロット使用可能にする
		switch (itemNo) {
			case 1:
				bItemGetFlg1 = false;
			break;
			case 2:
				bItemGetFlg2 = false;
			break;
			case 3:
				bItemGetFlg3 = false;
			break;
			case 4:
				bItemGetFlg4 = false;
			break;
			case 5:
				bItemGetFlg5 = false;
			break;
			case 6:
				bItemGetFlg6 = false;
			break;
		}

	}
    
    /// <summary>
    /// argumentArr[0] equal to 1 ends the dialogue. Any other value shows the next line, whose
    /// sprite name is in argumentArr[1].
    /// </summary>
    public void baseSerifProgress(string[] argumentArr){
		int progressCnt = int.Parse(argumentArr[0]);
		if (progressCnt == 1) {
			// On stage 1, the first time a dialogue ends shows help page 1 once (guarded by
			// bFirstHelpFlg). Every other ending restores the footer buttons.
			goTalkPerson.SetActive(false);
			if (GameinfoScript.challengeStageNum == 1 && !bFirstHelpFlg) {
				bFirstHelpFlg = true;
				showHelp (1);
			} else {
				setFotterButton ();
			}

			// Clearing the reference makes the next callSerif build a fresh object, and its prefab
			// is chosen again by stage.
			Destroy (goSerif);
			goSerif = null;

			goSerifFotter.SetActive (false);
			Resources.UnloadUnusedAssets();//ファイルサイズが大きいのでセリフ解除するたびに呼ぶ

			goFooter.SetActive(true);
		} else {
			// The regular footer is hidden while the dialogue footer is shown.
			goFooter.SetActive(false);

			string loadFileName = argumentArr[1];
			// The dialogue footer is built once and its child lookups are cached. After that it is
			// only reactivated.
			if (!goSerifFotter) {
				goSerifFotter = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/FooterSerif", goUIPanel.transform);
				goSerifFotterBtn=goSerifFotter.transform.FindChild("FooterBtn").gameObject;
				gbmSerifFotter=(GameButtonManager)goSerifFotterBtn.GetComponent("GameButtonManager");
				goDummyCollider=goSerifFotter.transform.FindChild("dummyCollider").gameObject;
			} else {
				goSerifFotter.SetActive (true);
			}
			// Counts dialogue steps on the footer button, so the count grows by one with each line
			// shown.
			gbmSerifFotter.intArgument ++;
			callSerif (loadFileName,"Serif");
			setFotterButtonForZoom ("Item1",1);
		}
	}
    
    /// <summary>
    /// Reuses goSerif if it exists. Otherwise it picks the prefab by stage: stages 4 to 6 turn
    /// "Serif" into "Serif2", stage 7 turns it into "Serif3", and other prefab names pass through
    /// unchanged. Example: stage 5 with "Serif" loads Prefabs/GameSecne/Serif2.
    /// </summary>
    public void callSerif(string fileName,string loadPrefab){
		if (!goSerif) {
			if (GameinfoScript.challengeStageNum > 3 && GameinfoScript.challengeStageNum < 7) {
				if (loadPrefab=="Serif") {
					loadPrefab = "Serif2";
				}
				goSerif = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
				uisSerif = (UISprite)goSerif.GetComponent ("UISprite");
			}
			else if (GameinfoScript.challengeStageNum == 7) { 
				if (loadPrefab=="Serif") {
					loadPrefab = "Serif3";
				}
				goSerif = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
				uisSerif = (UISprite)goSerif.GetComponent ("UISprite");
			}else {
				goSerif = MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/" + loadPrefab, goUIPanel.transform);
				uisSerif = (UISprite)goSerif.GetComponent ("UISprite");
			}
		} else {
			// A reused object keeps the prefab picked when it was created, even if the stage has
			// since changed.
			goSerif.SetActive (true);
		}
		uisSerif.spriteName = fileName;
	}
    
    //ヘルプこうしん
	public void showHelp(int type){
		// Help is ignored during a zoom, during a talk, or while movement is locked.
		if (bZoomFlg || GCtalkingframemanager.SetGetTalkFlg || !bMoveOKFlg) {
			return;
		}

		Vector3 _scale;
		// Type 1 uses full scale and any other type uses 0.78. The scale only matters on the first
		// tap, when the panel is created.
		if (type==1) {
			_scale = new Vector3 (1f, 1f, 1f);
		} else {
			_scale = new Vector3 (0.78f,0.78f,0.78f);
		}

		// itapCnt counts taps. Tap 1 creates the panel, tap 2 shows sprite Top_Help2, and tap 3
		// sets Top_Help3 and then closes the panel in the same call.
		itapCnt ++;

		if (itapCnt == 1) {
			resHelpPanel=MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/HelpPanelTop", goUIPanel.transform,_scale,new Vector3(0f,0f,0f));
			// An open main menu is destroyed so it does not stay under the help panel.
			if (goMainMenu) {
				destroyMenu ();
			}
		} else if (itapCnt >=2) {//二回目以降はこうしん
			AudioManager.instance._SE_Play("Button",false);	
			UISprite tmpUisTop=(UISprite)resHelpPanel.GetComponent("UISprite");
			tmpUisTop.spriteName="Top_Help"+itapCnt;
			if (itapCnt == 3) {
				closeHelp ();
			}
		}

	}
    
    //はーるぷとじる
	public void closeHelp(){
		// Resetting the counter makes the next showHelp create the panel again.
		itapCnt = 0;
		AudioManager.instance._SE_Play("Cancel",false);
		Destroy(resHelpPanel);
		resHelpPanel=null;
		Resources.UnloadUnusedAssets();//ファイルサイズが大きいのでヘルプ解除するたびに呼ぶ
	}
    
    /// <summary>
    /// Coroutine that fades to view 4. The bMoveOKFlg check stops a second click from starting
    /// another transition mid-fade.
    /// </summary>
    public IEnumerator baseGateClick(){
		if (!bMoveOKFlg) {
			yield break;
		}

		bMoveOKFlg=false;
		// Starts the fade-out by name on methodObj, then waits the same 1 second before switching
		// views behind it.
		methodObj.StartCoroutine ("WaitForBlackOut",1f);
		yield return new WaitForSeconds (1f);
		baseFooterViewChangeClick (4);
		methodObj.StartCoroutine ("WaitForBlackIn",1f);
		// Movement is re-enabled as soon as the fade-in starts, not when it finishes.
		bMoveOKFlg=true;

	}
    
    public void baseGatePanelLockClick(string actType){
		if (!bLockPanelReleaseFlg) {
			AudioManager.instance._SE_Play("ShelfClose",false);
			GCtalkingframemanager.StartTalkingSolo(5,"Common");
		} else {
			AudioManager.instance._SE_Play("ShelfOpen",false);
			if (actType == "Close") {
				//クローズ
				uisZmGatePanelCover.spriteName="bg1_ZmWall_Close";
				gbmZmGatePanelCover.strArgument="Open";
				goPanelBule.SetActive(false);
				goLeverHoleLeft.SetActive(false);
				goLeverHoleRight.SetActive(false);
				if (bLeverSetFlg) {
					// The lever is looked up under goZmGatePanel on each call, and only once
					// bLeverSetFlg is set.
					goPanelLever=goZmGatePanel.transform.FindChild ("Lever").gameObject;
					goPanelLever.SetActive (false);
				}

				goZmGatePanelButton1.SetActive(false);
				goZmGatePanelButton2.SetActive(false);
				goZmGatePanelButton3.SetActive(false);
				goZmGatePanelButton4.SetActive(false);
				goZmGatePanelButton5.SetActive(false);
				goZmGatePanelButton6.SetActive(false);
				goZmGatePanelButton7.SetActive(false);
				goZmGatePanelButton8.SetActive(false);
				goZmGatePanelButton9.SetActive(false);
			}else if(actType == "Open"){
				//オープン
				uisZmGatePanelCover.spriteName="bg1_ZmWall_Open";
				gbmZmGatePanelCover.strArgument="Close";
				// The blue panel appears only after bLockPanelOpenFlg is set. The nine buttons
				// appear only while the gate is still shut.
				if (bLockPanelOpenFlg) {
					goPanelBule.SetActive(true);
				}
				goLeverHoleLeft.SetActive(true);
				goLeverHoleRight.SetActive(true);
				if (!bGateOpenFlg) {
					goZmGatePanelButton1.SetActive(true);
					goZmGatePanelButton2.SetActive(true);
					goZmGatePanelButton3.SetActive(true);
					goZmGatePanelButton4.SetActive(true);
					goZmGatePanelButton5.SetActive(true);
					goZmGatePanelButton6.SetActive(true);
					goZmGatePanelButton7.SetActive(true);
					goZmGatePanelButton8.SetActive(true);
					goZmGatePanelButton9.SetActive(true);
				}
				if (bLeverSetFlg) {
					goPanelLever=goZmGatePanel.transform.FindChild ("Lever").gameObject;
					goPanelLever.SetActive (true);

					// Once the gate is open, the lever is shown in its ON sprite.
					if (bGateOpenFlg) {
						uisPanelLever=goPanelLever.GetComponent<UISprite>();
						uisPanelLever.spriteName="bg1_ZmWall_LeverON";
					}

				}
			}
		}
	}
    
    public void baseBarrelClick(string actType){
		if (!bBarrelFlg) {
			AudioManager.instance._SE_Play("ShelfClose",false);
			GCtalkingframemanager.StartTalkingSolo(3,"Common");
		} else {
			AudioManager.instance._SE_Play("ShelfOpen",false);
			if (actType == "Close") {
				//クローズ
				uisZmBarrelCover.spriteName="bg1_ZmBarrela_Close";
				gbmZmBarrelCover.strArgument="Open";
			}else if(actType == "Open"){
				//オープン
				uisZmBarrelCover.spriteName="bg1_ZmBarrela_Open";
				gbmZmBarrelCover.strArgument="Close";
			}
		}
	}
    
    public void baseRabbitClick(){
    }
    
    public void baseKinomiClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(18,"Common");
	}
    
    public void signboardClick(){
		// On stage 7 the signboard gives no sound and no talk.
		if (GameinfoScript.challengeStageNum != 7) {
			AudioManager.instance._SE_Play("Button",false);
			GCtalkingframemanager.StartTalkingSolo(2,"Common");
		}
	}
    
    public void baseStoneClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(19,"Common");
	}
    
    public void baseWellClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(12,"Common");
	}
    
    public void baseWellUpperClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(14,"Common");
	}
    
    public void baseDoorBg3Click(){
		// While bDoorBg3Flg is set, the click does nothing at all.
		if (bDoorBg3Flg) {//カギ開いてたらスルー
			return;
		} else {
			AudioManager.instance._SE_Play("DoorClose",false);
			GCtalkingframemanager.StartTalkingSolo(22,"Common");
		}

	}
    
    public void baseHariganeClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(23,"Common");
	}
    
    public void baseShelfUpperClick(string actType,int clickPlace){
		if (!bHariganeReleaseFlg) {
			baseHariganeClick ();
			AudioManager.instance._SE_Play("ShelfClose",false);
		} else {
			if (actType == "Close") {
				if (clickPlace == 1 && bShelfUpperFlg) {
					uisZmShelfUpperCoverRight.spriteName="bg3_ZmShelf_Ue_RightClose";
					gbmZmShelfUpperCoverRight.strArgument="Open";
					AudioManager.instance._SE_Play("ShelfOpen",false);
				}else if (clickPlace == 2) {
					uisZmShelfUpperCoverLeft.spriteName="bg3_ZmShelf_Ue_LeftClose";
					gbmZmShelfUpperCoverLeft.strArgument="Open";
					AudioManager.instance._SE_Play("ShelfOpen",false);
				}
			}else if(actType == "Open"){
				if (clickPlace == 1 && bShelfUpperFlg) {
					uisZmShelfUpperCoverRight.spriteName="bg3_ZmShelf_Ue_RightOpen";
					gbmZmShelfUpperCoverRight.strArgument="Close";
					AudioManager.instance._SE_Play("ShelfOpen",false);
				} else if (clickPlace == 1 && !bShelfUpperFlg) {
					AudioManager.instance._SE_Play("ShelfClose",false);
					GCtalkingframemanager.StartTalkingSolo(24,"Common");//かぎがかかってる
				} else if (clickPlace == 2) {
					uisZmShelfUpperCoverLeft.spriteName="bg3_ZmShelf_Ue_LeftOpen";
					gbmZmShelfUpperCoverLeft.strArgument="Close";
					AudioManager.instance._SE_Play("ShelfOpen",false);
				}

			}
		}
	}
    
    /// <summary>
    /// The right door (clickPlace 1) always toggles. Any other clickPlace is the left door, which
    /// opens only when bShelfUnderLeftFlg is set.
    /// </summary>
    public void baseShelfUnderClick(string actType,int clickPlace){
		if (actType == "Close") {
			if (clickPlace == 1) {
				uisZmShelfUnderCoverRight.spriteName="bg3_ZmShelf_Shita_RightClose";
				gbmZmShelfUnderCoverRight.strArgument="Open";
				AudioManager.instance._SE_Play("ShelfOpen",false);
				// Closing the right door destroys the spawned driver object and hides its
				// collider, so it cannot be clicked through the closed door.
				if (goZmDriver) {
					Destroy (goZmDriver);
					goZmDriver=null;
				}
				goDriverCollider.SetActive(false);
			} else if (bShelfUnderLeftFlg && bShelfUnderLeftFlg) {
				uisZmShelfUnderCoverLeft.spriteName="bg3_ZmShelf_Shita_LeftClose";
				gbmZmShelfUnderCoverLeft.strArgument="Open";
				AudioManager.instance._SE_Play("ShelfOpen",false);
			} else {
				AudioManager.instance._SE_Play("ShelfClose",false);
				GCtalkingframemanager.StartTalkingSolo(24,"Common");//かぎがかかってる
			}
		}else if(actType == "Open"){
			if (clickPlace == 1) {
				uisZmShelfUnderCoverRight.spriteName="bg3_ZmShelf_Shita_RightOpen";
				gbmZmShelfUnderCoverRight.strArgument="Close";
				AudioManager.instance._SE_Play("ShelfOpen",false);
				// Opening shows the driver collider. The driver object is spawned with unit scale
				// and offset (2,0,0) only while bDriverSetFlg is set.
				goDriverCollider.SetActive(true);
				if (bDriverSetFlg) {
					goZmDriver=MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmDriver",goUIPanel.transform,new Vector3(1f,1f,1f),new Vector3(2f,0f,0f));
				}
			} else if(bShelfUnderLeftFlg) {
				uisZmShelfUnderCoverLeft.spriteName="bg3_ZmShelf_Shita_LeftOpen";
				gbmZmShelfUnderCoverLeft.strArgument="Close";
				AudioManager.instance._SE_Play("ShelfOpen",false);
			} else {
				AudioManager.instance._SE_Play("ShelfClose",false);
				GCtalkingframemanager.StartTalkingSolo(24,"Common");//かぎがかかってる
			}
		}
	}
    
    public void baseLumpClick(){
		AudioManager.instance._SE_Play("Button",false);
		if (bLumpOnFlg) {
			GCtalkingframemanager.StartTalkingSolo(38,"Common");
		} else {
			GCtalkingframemanager.StartTalkingSolo(36,"Common");
		}
	}
    
    public void basePotClick(){
		AudioManager.instance._SE_Play("Button",false);
		if (bLumpOnFlg) {
			if (GameinfoScript.challengeStageNum <= 2) {
				GCtalkingframemanager.StartTalkingSolo (35,"Common");
			} 
		} else {
			GCtalkingframemanager.StartTalkingSolo(34,"Common");
		}
	}
    
    public IEnumerator baseExitClick(){
        // The walk sound plays on every click, even when the exit is refused.
        AudioManager.instance._SE_Play("Walk",false);
		if (bColorPanelOKFlg && bMoveOKFlg ) {
			// Stage 3 ends the stage here through the stageClear coroutine, started by name with
			// the current panelViewNumber. This branch leaves bMoveOKFlg as it is.
			if(GameinfoScript.challengeStageNum == 3){
				bStageClearFlg=true;
				StartCoroutine ("stageClear",panelViewNumber);
			} else {
				bMoveOKFlg=false;
				float waitTime=1f;
				// A temporary black overlay fades in over 1 second, view 5 is swapped in behind
				// it, and the overlay fades out over 1 more second before it is destroyed.
				GameObject goBlackOut = MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", goUIPanel.transform);
				TweenAlpha.Begin (goBlackOut, waitTime,1f);
				yield return new WaitForSeconds (waitTime);
				baseFooterViewChangeClick (5);
				TweenAlpha.Begin (goBlackOut, waitTime,0f);
				yield return new WaitForSeconds (waitTime);
				Destroy (goBlackOut);
				goBlackOut=null;
				bMoveOKFlg=true;
			}
		}


    }
    
    public void baseDoorBg5Click(){
		// The door only reacts while it is closed.
		if (!bDoorBg5OpenFlg) {
			AudioManager.instance._SE_Play("DoorClose",false);
			GCtalkingframemanager.StartTalkingSolo(39,"Common");
		}
	}
    
    public void basePostClick(string actType){
		if (!bPostNobSetFlg) {
			GCtalkingframemanager.StartTalkingSolo(41,"Common");
			AudioManager.instance._SE_Play("MetalClose",false);
		} else {
			AudioManager.instance._SE_Play("MetalOpen",false);
			if (actType == "Close") {
				if (!bPostOilFlg) {
					GCtalkingframemanager.StartTalkingSolo(43,"Common");
				} else {
					uisZmPostCover.spriteName="bg5_ZmPostClose";
					gbmZmPostCover.strArgument="Open";
					goPostNob.SetActive(true);
				}
			} else if (actType == "Open") {
				// With oil, opening shows sprite Open2 and disables bcZmPostCover. Without oil it
				// shows Open1. Either way, the next click is a Close and the knob is hidden.
				if (bPostOilFlg) {
					uisZmPostCover.spriteName="bg5_ZmPostOpen2";
					bcZmPostCover.enabled=false;
				} else {
					uisZmPostCover.spriteName="bg5_ZmPostOpen1";
				}
				gbmZmPostCover.strArgument="Close";
				goPostNob.SetActive(false);
			}

		}
	}
    
    public void baseSuisyaClick(){
		AudioManager.instance._SE_Play("Button",false);
		if (bSuiyaMoveFlg) {
			GCtalkingframemanager.StartTalkingSolo(46,"Common");
		} else {
			GCtalkingframemanager.StartTalkingSolo(45,"Common");
		}
	}
    
    public void baseChairClick(){
		AudioManager.instance._SE_Play("Button",false);
		GCtalkingframemanager.StartTalkingSolo(55,"Common");
	}
}
