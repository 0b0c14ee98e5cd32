/*
 * Opens a zoomed close-up for one clicked scene object or inventory item, chosen by the zoomType
 * string. The method first sets the shared zoom state: the sound, bZoomFlg, the zoom background
 * depth and the black menu cover. One switch case then builds or reuses that object's close-up
 * under goPanelZoom, caches its children and components in GameManager fields, and sets their
 * sprites from puzzle state fields. Every case except Window ends with callZmBg, or with
 * callZmBgItem for the nine items. Last, the method records sZoomObjName, adjusts the footer
 * buttons and activates goPanelZoom.
 */
using UnityEngine;
using MyLibrary;
using System.Threading;

public partial class GameManager : MonoBehaviour
{
	// ズーム画面の立ち上げ
	public void baseZoomStartClick(string zoomType, int itemNo)
	{
		// チャレンジモードの扉背景ズームは確率演出中に数字キーが押せないように押下制御
		if ((GameinfoScript.challengeStageNum >= 6) && (zoomType == "DoorLockBg8"))
		{
			// Returning here comes before the sound plays and before bZoomFlg, goMenuBlack or
			// goPanelZoom are touched, so the blocked click leaves every piece of zoom state as it
			// was.
			return;
		}

		// Everything from here down runs for any zoomType that passes the guard, including a
		// string that matches no case. Such a string still sets bZoomFlg, shows goMenuBlack,
		// stores sZoomObjName and activates goPanelZoom, just with no close-up content built.
		AudioManager.instance._SE_Play("Zoom", false);

		// bZoomFlg is set to true here and is not set back to false anywhere in this method.
		bZoomFlg = true;
		if (uisZoomBg)
		{
			// The depth is written only when uisZoomBg is assigned, so an unset zoom background is
			// skipped instead of throwing. In NGUI a higher depth draws a widget above lower-depth
			// ones.
			uisZoomBg.depth = 500;
		}
		// goMenuBlack is activated before the switch, so it is shown for every case, including
		// Window.
		goMenuBlack.SetActive(true);
		// Cases follow two patterns. The items, GatePanel, Barrel, BarrelLock, Signboard, Kinomi,
		// Kirikabu, Stone, ShelfUpper and ShelfUnder are instantiated once and cached in their
		// field. Pot, Lump and every case from Post on instantiate a new prefab on each call and
		// overwrite the field. Matching is exact and case-sensitive, so "item1" hits no case.
		switch (zoomType)
		{
			case "Item1":
				// callSerifFotter runs before gbmSerifFotter's fields are written, so the three
				// assignments below replace whatever values those fields held after that call.
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem1 == null)
				{
					// All nine item cases load the same ZmItem1 prefab. Each close-up differs only
					// through the atlas taken from its own goZmItemNAtlas object and the
					// strArgument naming the item.
					goZmItem1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					// GetComponent by string returns a Component, hence the casts. If the prefab
					// lacks the named component, the cast yields null and the next use of that
					// field throws NullReferenceException.
					gbmZmItem1 = (GameButtonManager)goZmItem1.GetComponent("GameButtonManager");
					uisZmItem1Img = (UISprite)goZmItem1.GetComponent("UISprite");
					gbmZmItem1.strArgument = "Item1";
					// atlasの登録
					newAtlas1 = (UIAtlas)goZmItem1Atlas.GetComponent("UIAtlas");
					uisZmItem1Img.atlas = newAtlas1;
				}
				else
				{
					// On later calls the cached instance is only reactivated. The strArgument and
					// atlas set at creation stay in force, and no second copy is made.
					goZmItem1.gameObject.SetActive(true);
				}
				// Item cases end with callZmBgItem, while the scene-object cases below use
				// callZmBg.
				callZmBgItem();
				break;
			case "Item2":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem2 == null)
				{
					// This follows the Item1 pattern: the same prefab path, with only the target
					// fields and goZmItem2Atlas differing.
					goZmItem2 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem2 = (GameButtonManager)goZmItem2.GetComponent("GameButtonManager");
					uisZmItem2Img = (UISprite)goZmItem2.GetComponent("UISprite");
					gbmZmItem2.strArgument = "Item2";
					// atlasの登録
					newAtlas2 = (UIAtlas)goZmItem2Atlas.GetComponent("UIAtlas");
					uisZmItem2Img.atlas = newAtlas2;
				}
				else
				{
					goZmItem2.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item3":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem3 == null)
				{
					goZmItem3 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem3 = (GameButtonManager)goZmItem3.GetComponent("GameButtonManager");
					uisZmItem3Img = (UISprite)goZmItem3.GetComponent("UISprite");
					gbmZmItem3.strArgument = "Item3";
					// atlasの登録
					newAtlas3 = (UIAtlas)goZmItem3Atlas.GetComponent("UIAtlas");
					uisZmItem3Img.atlas = newAtlas3;
				}
				else
				{
					goZmItem3.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item4":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem4 == null)
				{
					goZmItem4 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem4 = (GameButtonManager)goZmItem4.GetComponent("GameButtonManager");
					uisZmItem4Img = (UISprite)goZmItem4.GetComponent("UISprite");
					gbmZmItem4.strArgument = "Item4";
					// atlasの登録
					newAtlas4 = (UIAtlas)goZmItem4Atlas.GetComponent("UIAtlas");
					uisZmItem4Img.atlas = newAtlas4;
				}
				else
				{
					goZmItem4.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item5":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem5 == null)
				{
					goZmItem5 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem5 = (GameButtonManager)goZmItem5.GetComponent("GameButtonManager");
					uisZmItem5Img = (UISprite)goZmItem5.GetComponent("UISprite");
					gbmZmItem5.strArgument = "Item5";
					// atlasの登録
					newAtlas5 = (UIAtlas)goZmItem5Atlas.GetComponent("UIAtlas");
					uisZmItem5Img.atlas = newAtlas5;
				}
				else
				{
					goZmItem5.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item6":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem6 == null)
				{
					goZmItem6 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem6 = (GameButtonManager)goZmItem6.GetComponent("GameButtonManager");
					uisZmItem6Img = (UISprite)goZmItem6.GetComponent("UISprite");
					gbmZmItem6.strArgument = "Item6";
					// atlasの登録
					newAtlas6 = (UIAtlas)goZmItem6Atlas.GetComponent("UIAtlas");
					uisZmItem6Img.atlas = newAtlas6;
				}
				else
				{
					goZmItem6.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item7":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem7 == null)
				{
					goZmItem7 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem7 = (GameButtonManager)goZmItem7.GetComponent("GameButtonManager");
					uisZmItem7Img = (UISprite)goZmItem7.GetComponent("UISprite");
					gbmZmItem7.strArgument = "Item7";
					// atlasの登録
					newAtlas7 = (UIAtlas)goZmItem7Atlas.GetComponent("UIAtlas");
					uisZmItem7Img.atlas = newAtlas7;
				}
				else
				{
					goZmItem7.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item8":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem8 == null)
				{
					goZmItem8 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem8 = (GameButtonManager)goZmItem8.GetComponent("GameButtonManager");
					uisZmItem8Img = (UISprite)goZmItem8.GetComponent("UISprite");
					gbmZmItem8.strArgument = "Item8";
					// atlasの登録
					newAtlas8 = (UIAtlas)goZmItem8Atlas.GetComponent("UIAtlas");
					uisZmItem8Img.atlas = newAtlas8;
				}
				else
				{
					goZmItem8.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "Item9":
				callSerifFotter();
				gbmSerifFotter.functionName = "zoomEndClick";

				gbmSerifFotter.strArgument = zoomType;
				gbmSerifFotter.intArgument = itemNo;
				// ズーム用のオブジェクトのインスタンス化
				if (goZmItem9 == null)
				{
					goZmItem9 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1", goPanelZoom.transform);
					gbmZmItem9 = (GameButtonManager)goZmItem9.GetComponent("GameButtonManager");
					uisZmItem9Img = (UISprite)goZmItem9.GetComponent("UISprite");
					gbmZmItem9.strArgument = "Item9";
					// atlasの登録
					newAtlas9 = (UIAtlas)goZmItem9Atlas.GetComponent("UIAtlas");
					uisZmItem9Img.atlas = newAtlas9;
				}
				else
				{
					goZmItem9.gameObject.SetActive(true);
				}
				callZmBgItem();
				break;
			case "GatePanel":
				// The gate panel is assembled only on its first zoom. The child lookups, lock
				// removal, button sprites and button hiding below happen once. A later zoom
				// reactivates the cached panel in whatever state it was left.
				if (goZmGatePanel == null)
				{
					goZmGatePanel = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmGatePanel", goPanelZoom.transform);
					// FindChild returns null when no direct child has that name, and reading
					// .gameObject on it then throws. The prefab must therefore hold Cover, Lock,
					// LeverHoleRight, LeverHoleLeft, Blue and DownBtn1 to DownBtn9 as direct
					// children.
					goZmGatePanelCover = goZmGatePanel.transform.FindChild("Cover").gameObject;
					uisZmGatePanelCover = (UISprite)goZmGatePanelCover.GetComponent("UISprite");
					gbmZmGatePanelCover = (GameButtonManager)goZmGatePanelCover.GetComponent("GameButtonManager");
					bcZmGatePanelCover = (BoxCollider)goZmGatePanelCover.GetComponent("BoxCollider");
					goZmGatePanelLock = goZmGatePanel.transform.FindChild("Lock").gameObject;
					// If bLockPanelReleaseFlg is already true at first build, the Lock child is
					// destroyed and its field nulled. Later users of goZmGatePanelLock must allow
					// for null.
					if (bLockPanelReleaseFlg)
					{
						Destroy(goZmGatePanelLock);
						goZmGatePanelLock = null;
					}
					goLeverHoleRight = goZmGatePanel.transform.FindChild("LeverHoleRight").gameObject;
					goLeverHoleLeft = goZmGatePanel.transform.FindChild("LeverHoleLeft").gameObject;
					goPanelBule = goZmGatePanel.transform.FindChild("Blue").gameObject;
					goZmGatePanelButton1 = goZmGatePanel.transform.FindChild("DownBtn1").gameObject;
					goZmGatePanelButton2 = goZmGatePanel.transform.FindChild("DownBtn2").gameObject;
					goZmGatePanelButton3 = goZmGatePanel.transform.FindChild("DownBtn3").gameObject;
					goZmGatePanelButton4 = goZmGatePanel.transform.FindChild("DownBtn4").gameObject;
					goZmGatePanelButton5 = goZmGatePanel.transform.FindChild("DownBtn5").gameObject;
					goZmGatePanelButton6 = goZmGatePanel.transform.FindChild("DownBtn6").gameObject;
					goZmGatePanelButton7 = goZmGatePanel.transform.FindChild("DownBtn7").gameObject;
					goZmGatePanelButton8 = goZmGatePanel.transform.FindChild("DownBtn8").gameObject;
					goZmGatePanelButton9 = goZmGatePanel.transform.FindChild("DownBtn9").gameObject;

					uisZmGatePanelButton1 = (UISprite)goZmGatePanelButton1.GetComponent("UISprite");
					uisZmGatePanelButton2 = (UISprite)goZmGatePanelButton2.GetComponent("UISprite");
					uisZmGatePanelButton3 = (UISprite)goZmGatePanelButton3.GetComponent("UISprite");
					uisZmGatePanelButton4 = (UISprite)goZmGatePanelButton4.GetComponent("UISprite");
					uisZmGatePanelButton5 = (UISprite)goZmGatePanelButton5.GetComponent("UISprite");
					uisZmGatePanelButton6 = (UISprite)goZmGatePanelButton6.GetComponent("UISprite");
					uisZmGatePanelButton7 = (UISprite)goZmGatePanelButton7.GetComponent("UISprite");
					uisZmGatePanelButton8 = (UISprite)goZmGatePanelButton8.GetComponent("UISprite");
					uisZmGatePanelButton9 = (UISprite)goZmGatePanelButton9.GetComponent("UISprite");

					// Each down button's sprite name comes from chkBg1PanelColor applied to the
					// matching iLockNumberColor field, so button N shows the color stored for slot
					// N. These names are set only at first build and are not refreshed on
					// reactivation.
					uisZmGatePanelButton1.spriteName = chkBg1PanelColor(iLockNumberColor1);
					uisZmGatePanelButton2.spriteName = chkBg1PanelColor(iLockNumberColor2);
					uisZmGatePanelButton3.spriteName = chkBg1PanelColor(iLockNumberColor3);
					uisZmGatePanelButton4.spriteName = chkBg1PanelColor(iLockNumberColor4);
					uisZmGatePanelButton5.spriteName = chkBg1PanelColor(iLockNumberColor5);
					uisZmGatePanelButton6.spriteName = chkBg1PanelColor(iLockNumberColor6);
					uisZmGatePanelButton7.spriteName = chkBg1PanelColor(iLockNumberColor7);
					uisZmGatePanelButton8.spriteName = chkBg1PanelColor(iLockNumberColor8);
					uisZmGatePanelButton9.spriteName = chkBg1PanelColor(iLockNumberColor9);

					// The nine down buttons are hidden right after their sprites are chosen, so
					// none is visible at first build until other code activates it.
					goZmGatePanelButton1.SetActive(false);
					goZmGatePanelButton2.SetActive(false);
					goZmGatePanelButton3.SetActive(false);
					goZmGatePanelButton4.SetActive(false);
					goZmGatePanelButton5.SetActive(false);
					goZmGatePanelButton6.SetActive(false);
					goZmGatePanelButton7.SetActive(false);
					goZmGatePanelButton8.SetActive(false);
					goZmGatePanelButton9.SetActive(false);
				}
				else
				{
					goZmGatePanel.gameObject.SetActive(true);
				}
				callZmBg();
				break;
			case "Barrel":
				if (goZmBarrel == null)
				{
					goZmBarrel = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBarrel", goPanelZoom.transform);
					goZmBarrelCover = goZmBarrel.transform.FindChild("Cover").gameObject;
					uisZmBarrelCover = (UISprite)goZmBarrelCover.GetComponent("UISprite");
					gbmZmBarrelCover = (GameButtonManager)goZmBarrelCover.GetComponent("GameButtonManager");
					// LockCollider is looked up and hidden only when challengeStageNum is 3 or
					// more. Below that, goZmBarrelLockCollider is not assigned here and the child
					// keeps the prefab's active state.
					if (GameinfoScript.challengeStageNum >= 3)
					{
						goZmBarrelLockCollider = goZmBarrel.transform.FindChild("LockCollider").gameObject;
						goZmBarrelLockCollider.SetActive(false);
					}
				}
				else
				{
					goZmBarrel.gameObject.SetActive(true);
				}
				callZmBg();
				break;
			case "BarrelLock":
				// This case has no else branch. Once goZmBarrelLock exists, it skips straight to
				// callZmBg without reactivating the lock or redrawing its digits.
				if (goZmBarrelLock == null)
				{
					goZmBarrelLock = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBarrelLock", goPanelZoom.transform);
					// goZmLockNum1 to goZmLockNum4 and the uisZmLockNum sprites are shared with
					// PanelBg6 and PullOutLock, which overwrite them with their own ImgNum
					// children. After one of those zooms, these fields point at that view's
					// digits, not the barrel's.
					goZmLockNum1 = goZmBarrelLock.transform.FindChild("ImgNum1").gameObject;
					goZmLockNum2 = goZmBarrelLock.transform.FindChild("ImgNum2").gameObject;
					goZmLockNum3 = goZmBarrelLock.transform.FindChild("ImgNum3").gameObject;
					goZmLockNum4 = goZmBarrelLock.transform.FindChild("ImgNum4").gameObject;
					uisZmLockNum1 = (UISprite)goZmLockNum1.GetComponent("UISprite");
					uisZmLockNum2 = (UISprite)goZmLockNum2.GetComponent("UISprite");
					uisZmLockNum3 = (UISprite)goZmLockNum3.GetComponent("UISprite");
					uisZmLockNum4 = (UISprite)goZmLockNum4.GetComponent("UISprite");
					// Each sprite name is "NumberBrown" followed by the digit's int value, so
					// iLockNumber1 = 7 gives "NumberBrown7". The sprite's atlas needs an entry for
					// every value the lock fields can hold.
					uisZmLockNum1.spriteName = "NumberBrown" + iLockNumber1.ToString();
					uisZmLockNum2.spriteName = "NumberBrown" + iLockNumber2.ToString();
					uisZmLockNum3.spriteName = "NumberBrown" + iLockNumber3.ToString();
					uisZmLockNum4.spriteName = "NumberBrown" + iLockNumber4.ToString();
				}
				callZmBg();
				break;
			case "Signboard":
				if (goZmSignboard == null)
				{
					// Signboard, Kinomi, Kirikabu and Stone need only the prefab itself. Each is
					// created on its first zoom and cached, with no child lookups.
					goZmSignboard = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmSignboard", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "Kinomi":
				if (goZmKinomi == null)
				{
					goZmKinomi = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmKinomi", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "Kirikabu":
				if (goZmKirikabu == null)
				{
					goZmKirikabu = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmKirikabu", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "Stone":
				if (goZmStone == null)
				{
					goZmStone = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmStone", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "Pot":
				// Pot and Lump instantiate a new object on every call and choose the prefab from
				// bLumpOnFlg at that moment. The lit or unlit version therefore always matches the
				// flag's current value.
				if (bLumpOnFlg)
				{
					goZmPot = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPotLight", goPanelZoom.transform);
				}
				else
				{
					goZmPot = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPot", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "Lump":
				if (bLumpOnFlg)
				{
					goZmLump = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmLumpOn", goPanelZoom.transform);
				}
				else
				{
					goZmLump = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmLump", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "ShelfUpper":
				if (goZmShelfUpper == null)
				{
					goZmShelfUpper = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmShelfUpper", goPanelZoom.transform);
					goZmShelfUpperCoverRight = goZmShelfUpper.transform.FindChild("CoverRight").gameObject;
					uisZmShelfUpperCoverRight = (UISprite)goZmShelfUpperCoverRight.GetComponent("UISprite");
					gbmZmShelfUpperCoverRight = (GameButtonManager)goZmShelfUpperCoverRight.GetComponent("GameButtonManager");
					bcZmShelfUpperCoverRight = (BoxCollider)goZmShelfUpperCoverRight.GetComponent("BoxCollider");
					goZmShelfUpperCoverLeft =goZmShelfUpper.transform.FindChild("CoverLeft").gameObject;
					uisZmShelfUpperCoverLeft = (UISprite)goZmShelfUpperCoverLeft.GetComponent("UISprite");
					gbmZmShelfUpperCoverLeft = (GameButtonManager)goZmShelfUpperCoverLeft.GetComponent("GameButtonManager");
					bcZmShelfUpperCoverLeft = (BoxCollider)goZmShelfUpperCoverLeft.GetComponent("BoxCollider");
					if (!bHariganeReleaseFlg)
					{
						// Harigane is parented to goPanelZoom, not to goZmShelfUpper. It is
						// created only at first build, and only while bHariganeReleaseFlg is
						// false.
						goHarigane = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/Harigane", goPanelZoom.transform);
					}
				}
				callZmBg();
				break;
			case "ShelfUnder":
				if (goZmShelfUnder == null)
				{
					goZmShelfUnder = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmShelfUnder", goPanelZoom.transform);
					goZmShelfUnderCoverRight = goZmShelfUnder.transform.FindChild("CoverRight").gameObject;
					goZmShelfUnderCoverLeft = goZmShelfUnder.transform.FindChild("CoverLeft").gameObject;
					// DriverCollider is deactivated when the lower shelf is first built, so it
					// takes no input until other code activates it.
					goDriverCollider = goZmShelfUnder.transform.FindChild("DriverCollider").gameObject;
					goDriverCollider.SetActive(false);

					goZmShelfUnderCoverRight = goZmShelfUnder.transform.FindChild("CoverRight").gameObject;
					uisZmShelfUnderCoverRight = (UISprite)goZmShelfUnderCoverRight.GetComponent("UISprite");
					gbmZmShelfUnderCoverRight = (GameButtonManager)goZmShelfUnderCoverRight.GetComponent("GameButtonManager");
					bcZmShelfUnderCoverRight = (BoxCollider)goZmShelfUnderCoverRight.GetComponent("BoxCollider");
					goZmShelfUnderCoverLeft =goZmShelfUnder.transform.FindChild("CoverLeft").gameObject;
					uisZmShelfUnderCoverLeft = (UISprite)goZmShelfUnderCoverLeft.GetComponent("UISprite");
					gbmZmShelfUnderCoverLeft = (GameButtonManager)goZmShelfUnderCoverLeft.GetComponent("GameButtonManager");
					bcZmShelfUnderCoverLeft = (BoxCollider)goZmShelfUnderCoverLeft.GetComponent("BoxCollider");
				}
				callZmBg();
				break;
			case "Post":
				// From Post on, each case instantiates its prefab on every call and overwrites the
				// field. Any child or component fields it caches refer to the newest instance.
				goZmPost = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPost", goPanelZoom.transform);
				goZmPostCover = goZmPost.transform.FindChild("Cover").gameObject;
				uisZmPostCover = (UISprite)goZmPostCover.GetComponent("UISprite");
				gbmZmPostCover = (GameButtonManager)goZmPostCover.GetComponent("GameButtonManager");
				bcZmPostCover = (BoxCollider)goZmPostCover.GetComponent("BoxCollider");
				if (bPostNobSetFlg)
				{
					// PostNob is parented to goUIPanel rather than goPanelZoom, and is created
					// only while bPostNobSetFlg is true.
					goPostNob = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PostNob", goUIPanel.transform);
				}

				callZmBg();
				break;
			case "Planter":
				goZmPlanter = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPlanter", goPanelZoom.transform);
				callZmBg();
				break;
			case "WallBg5":
				goZmWallBg5 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmWallBg5", goPanelZoom.transform);
				callZmBg();
				break;
			case "BoxBg6":
				goZmBoxBg6 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/ZmBoxBg6", goPanelZoom.transform);
				if (bBoxBg6ClashFlg)
				{
					// The opened-box object is a second instance under goPanelZoom, beside
					// ZmBoxBg6, created only when bBoxBg6ClashFlg is true.
					goZmBoxBg6Open = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/ZmBoxBg6Open", goPanelZoom.transform);
				}
				callZmBg();
				break;
			case "PanelBg6":
				goZmPanelBg6 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/ZmPanelBg6", goPanelZoom.transform);
				goZmPanelBg6Cover = goZmPanelBg6.transform.FindChild("Cover").gameObject;
				uisZmPanelBg6Cover = (UISprite)goZmPanelBg6Cover.GetComponent("UISprite");
				gbmZmPanelBg6Cover = (GameButtonManager)goZmPanelBg6Cover.GetComponent("GameButtonManager");
				bcZmPanelBg6Cover = (BoxCollider)goZmPanelBg6Cover.GetComponent("BoxCollider");
				// PanelBg6 stores its own ImgNum children in the shared goZmLockNum fields,
				// replacing any references left by BarrelLock or PullOutLock.
				goZmLockNum1 = goZmPanelBg6.transform.FindChild("ImgNum1").gameObject;
				goZmLockNum2 = goZmPanelBg6.transform.FindChild("ImgNum2").gameObject;
				goZmLockNum3 = goZmPanelBg6.transform.FindChild("ImgNum3").gameObject;
				goZmLockNum4 = goZmPanelBg6.transform.FindChild("ImgNum4").gameObject;

				// In challenge stage 4 the four digits show the current iLockNumber values. In
				// every other stage the digits' BoxColliders are disabled, and the uisZmLockNum
				// fields keep whatever they referenced before.
				if (GameinfoScript.challengeStageNum == 4)
				{
					uisZmLockNum1 = (UISprite)goZmLockNum1.GetComponent("UISprite");
					uisZmLockNum2 = (UISprite)goZmLockNum2.GetComponent("UISprite");
					uisZmLockNum3 = (UISprite)goZmLockNum3.GetComponent("UISprite");
					uisZmLockNum4 = (UISprite)goZmLockNum4.GetComponent("UISprite");
					uisZmLockNum1.spriteName = "NumberBrown" + iLockNumber1.ToString();
					uisZmLockNum2.spriteName = "NumberBrown" + iLockNumber2.ToString();
					uisZmLockNum3.spriteName = "NumberBrown" + iLockNumber3.ToString();
					uisZmLockNum4.spriteName = "NumberBrown" + iLockNumber4.ToString();
				}
				else
				{
					// GetComponent<BoxCollider>() gives null for a digit without a collider, and
					// setting enabled on it would throw, so each ImgNum child needs a BoxCollider.
					bcZmLockNum1 = goZmLockNum1.GetComponent<BoxCollider>();
					bcZmLockNum2 = goZmLockNum2.GetComponent<BoxCollider>();
					bcZmLockNum3 = goZmLockNum3.GetComponent<BoxCollider>();
					bcZmLockNum4 = goZmLockNum4.GetComponent<BoxCollider>();
					bcZmLockNum1.enabled = false;
					bcZmLockNum2.enabled = false;
					bcZmLockNum3.enabled = false;
					bcZmLockNum4.enabled = false;
				}
				callZmBg();
				break;
			case "ShelfBg7":
				goZmShelfBg7 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmShelf", goPanelZoom.transform);
				goZmShelfCover = goZmShelfBg7.transform.FindChild("Cover").gameObject;
				uisZmShelfCover = (UISprite)goZmShelfCover.GetComponent("UISprite");
				gbmZmShelfCover = (GameButtonManager)goZmShelfCover.GetComponent("GameButtonManager");
				bcZmShelfCover = (BoxCollider)goZmShelfCover.GetComponent("BoxCollider");
				// OilCanCollider is only looked up here, and its active state is left as the
				// prefab has it.
				goOilCanCollider = goZmShelfBg7.transform.FindChild("OilCanCollider").gameObject;
				callZmBg();
				break;
			case "WallShelf":
				goZmWallShelf = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmWallShelf", goPanelZoom.transform);
				goZmWallShelfCoverRight = goZmWallShelf.transform.FindChild("CoverRight").gameObject;
				uisZmWallShelfCoverRight = (UISprite)goZmWallShelfCoverRight.GetComponent("UISprite");
				gbmZmWallShelfCoverRight = (GameButtonManager)goZmWallShelfCoverRight.GetComponent("GameButtonManager");
				bcZmWallShelfCoverRight = (BoxCollider)goZmWallShelfCoverRight.GetComponent("BoxCollider");
				goZmWallShelfCoverLeft =goZmWallShelf.transform.FindChild("CoverLeft").gameObject;
				uisZmWallShelfCoverLeft = (UISprite)goZmWallShelfCoverLeft.GetComponent("UISprite");
				gbmZmWallShelfCoverLeft = (GameButtonManager)goZmWallShelfCoverLeft.GetComponent("GameButtonManager");
				bcZmWallShelfCoverLeft = (BoxCollider)goZmWallShelfCoverLeft.GetComponent("BoxCollider");
				callZmBg();
				break;
			case "WallShelfLock":
				goZmWallShelfLock = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmShlefLock", goPanelZoom.transform);
				goZmWallShelfLockButton1 = goZmWallShelfLock.transform.FindChild("ImgNum1").gameObject;
				goZmWallShelfLockButton2 = goZmWallShelfLock.transform.FindChild("ImgNum2").gameObject;
				goZmWallShelfLockButton3 = goZmWallShelfLock.transform.FindChild("ImgNum3").gameObject;
				goZmWallShelfLockButton4 = goZmWallShelfLock.transform.FindChild("ImgNum4").gameObject;
				uisZmWallShelfLockButton1 = (UISprite)goZmWallShelfLockButton1.GetComponent("UISprite");
				uisZmWallShelfLockButton2 = (UISprite)goZmWallShelfLockButton2.GetComponent("UISprite");
				uisZmWallShelfLockButton3 = (UISprite)goZmWallShelfLockButton3.GetComponent("UISprite");
				uisZmWallShelfLockButton4 = (UISprite)goZmWallShelfLockButton4.GetComponent("UISprite");
				// Each letter is the single character of allAlphabet at index
				// iLockNumberAlphabetN, so an index of 0 gives "TextWhite_" plus allAlphabet's
				// first character. An index below 0, or at or past allAlphabet.Length, makes
				// Substring throw ArgumentOutOfRangeException.
				uisZmWallShelfLockButton1.spriteName = "TextWhite_" + allAlphabet.Substring(iLockNumberAlphabet1, 1);
				uisZmWallShelfLockButton2.spriteName = "TextWhite_" + allAlphabet.Substring(iLockNumberAlphabet2, 1);
				uisZmWallShelfLockButton3.spriteName = "TextWhite_" + allAlphabet.Substring(iLockNumberAlphabet3, 1);
				uisZmWallShelfLockButton4.spriteName = "TextWhite_" + allAlphabet.Substring(iLockNumberAlphabet4, 1);
				callZmBg();
				break;
			case "Paper":
				goZmPaper = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmPaper", goPanelZoom.transform);
				callZmBg();
				break;
			case "PullOut":
				// This overload of _ObjectInstanceStartRetrun takes two extra vectors. PullOut
				// passes (1, 1, 1) and (0, -20, 0), and the wire object below passes the same
				// first vector with (0, -25, 0).
				goZmPullOut = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOut", goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(0f, -20f, 0f));
				if (bPullOutHariganeFlg)
				{
					// The wire object exists only while bPullOutHariganeFlg is true. It is a
					// separate instance under goPanelZoom, not a child of goZmPullOut.
					goZmPullOutHarigane = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOutHarigane", goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(0f, -25f, 0f));
				}
				callZmBg();
				break;
			case "PullOutLock":
				goZmPullOutLock = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOutLock", goPanelZoom.transform);
				// Like BarrelLock and PanelBg6, this lock writes the shared goZmLockNum and
				// uisZmLockNum fields, here pointed at a fresh instance's digits on every call.
				goZmLockNum1 = goZmPullOutLock.transform.FindChild("ImgNum1").gameObject;
				goZmLockNum2 = goZmPullOutLock.transform.FindChild("ImgNum2").gameObject;
				goZmLockNum3 = goZmPullOutLock.transform.FindChild("ImgNum3").gameObject;
				goZmLockNum4 = goZmPullOutLock.transform.FindChild("ImgNum4").gameObject;
				uisZmLockNum1 = (UISprite)goZmLockNum1.GetComponent("UISprite");
				uisZmLockNum2 = (UISprite)goZmLockNum2.GetComponent("UISprite");
				uisZmLockNum3 = (UISprite)goZmLockNum3.GetComponent("UISprite");
				uisZmLockNum4 = (UISprite)goZmLockNum4.GetComponent("UISprite");
				uisZmLockNum1.spriteName = "NumberBrown" + iLockNumber1.ToString();
				uisZmLockNum2.spriteName = "NumberBrown" + iLockNumber2.ToString();
				uisZmLockNum3.spriteName = "NumberBrown" + iLockNumber3.ToString();
				uisZmLockNum4.spriteName = "NumberBrown" + iLockNumber4.ToString();
				callZmBg();
				break;
			case "DoorLockBg8":
				goZmDoorLockBg8 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmDoorBg8Lock", goPanelZoom.transform);

				// This lock has three digits with their own fields, fed from iDoorLockNumber1 to
				// iDoorLockNumber3 instead of the shared four-digit ones.
				goZmDoorLockBg8Button1 = goZmDoorLockBg8.transform.FindChild("ImgNum1").gameObject;
				goZmDoorLockBg8Button2 = goZmDoorLockBg8.transform.FindChild("ImgNum2").gameObject;
				goZmDoorLockBg8Button3 = goZmDoorLockBg8.transform.FindChild("ImgNum3").gameObject;
				uisZmDoorLockBg8Button1 = (UISprite)goZmDoorLockBg8Button1.GetComponent("UISprite");
				uisZmDoorLockBg8Button2 = (UISprite)goZmDoorLockBg8Button2.GetComponent("UISprite");
				uisZmDoorLockBg8Button3 = (UISprite)goZmDoorLockBg8Button3.GetComponent("UISprite");
				uisZmDoorLockBg8Button1.spriteName = "NumberBrown" + iDoorLockNumber1.ToString();
				uisZmDoorLockBg8Button2.spriteName = "NumberBrown" + iDoorLockNumber2.ToString();
				uisZmDoorLockBg8Button3.spriteName = "NumberBrown" + iDoorLockNumber3.ToString();

				callZmBg();
				break;
			case "Window":
				// Window is the one case that calls neither callZmBg nor callZmBgItem. It also
				// reads its collider and GameButtonManager from the root object, and only the
				// Glass sprite from a child.
				goZmWindow = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmWindow", goPanelZoom.transform);
				bcZmWindow = (BoxCollider)goZmWindow.GetComponent("BoxCollider");
				gbmZmWindowGlass = (GameButtonManager)goZmWindow.GetComponent("GameButtonManager");
				goZmWindowGlass = goZmWindow.transform.FindChild("Glass").gameObject;
				uisZmWindowGlass = (UISprite)goZmWindowGlass.GetComponent("UISprite");
				if (bSuisyaWaterFlg)
				{
					// Only while bSuisyaWaterFlg is true, the Water sound is stopped and destroyed
					// before being started again through _SE_PlayVolume with 0.2f and true.
					// Whatever Water entry the AudioManager held is cleared before the new one
					// starts.
					AudioManager.instance._SE_Stop("Water");
					AudioManager.instance._SE_Destroy("Water");
					AudioManager.instance._SE_PlayVolume("Water", 0.2f, true);
				}

				break;
			case "Tsubo":
				goZmTsubo = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmTsubo", goPanelZoom.transform);
				if (bTsuboCleanFlg)
				{
					// When bTsuboCleanFlg is set, the new instance's Yogore child is hidden.
					// Otherwise it keeps the prefab's active state, and goZmTsuboYogore is not
					// assigned here.
					goZmTsuboYogore = goZmTsubo.transform.FindChild("Yogore").gameObject;
					goZmTsuboYogore.SetActive(false);
				}
				callZmBg();
				break;
			case "Bg10Lamp":
				goZmBg10Lamp = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmBg10Lamp", goPanelZoom.transform);
				if (bLightingFlg)
				{
					// The lit-lamp object goes under goUIPanel, not goPanelZoom, and is created
					// only while bLightingFlg is true. Separately, bLampBg10OnFlg activates the
					// Light child inside the zoomed lamp.
					goZmLightingLamp = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmLightingLamp", goUIPanel.transform);
				}
				if (bLampBg10OnFlg)
				{
					goLight = goZmBg10Lamp.transform.FindChild("Light").gameObject;
					goLight.SetActive(true);
				}
				callZmBg();
				break;
			case "Breaker":
				goZmBreaker = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmBreaker", goPanelZoom.transform);
				goZmBreakerCover = goZmBreaker.transform.FindChild("Cover").gameObject;
				uisZmBreakerCover = (UISprite)goZmBreakerCover.GetComponent("UISprite");
				gbmZmBreakerCover = (GameButtonManager)goZmBreakerCover.GetComponent("GameButtonManager");
				bcZmBreakerCover = (BoxCollider)goZmBreakerCover.GetComponent("BoxCollider");
				// The breaker bars are taken from children named ImgNum1 to ImgNum4. Unlike the
				// lock cases, no sprite names are set here, so the bars show the prefab's sprites
				// until other code changes them.
				goZmBreakerBar1 = goZmBreaker.transform.FindChild("ImgNum1").gameObject;
				uisZmBreakerBar1 = (UISprite)goZmBreakerBar1.GetComponent("UISprite");
				goZmBreakerBar2 = goZmBreaker.transform.FindChild("ImgNum2").gameObject;
				uisZmBreakerBar2 = (UISprite)goZmBreakerBar2.GetComponent("UISprite");
				goZmBreakerBar3 = goZmBreaker.transform.FindChild("ImgNum3").gameObject;
				uisZmBreakerBar3 = (UISprite)goZmBreakerBar3.GetComponent("UISprite");
				goZmBreakerBar4 = goZmBreaker.transform.FindChild("ImgNum4").gameObject;
				uisZmBreakerBar4 = (UISprite)goZmBreakerBar4.GetComponent("UISprite");
				callZmBg();
				break;
			case "Bg10Bag":
				goZmBag = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmBag", goPanelZoom.transform);
				callZmBg();
				break;
			case "Bg10Shelf":
				goZmBg10Shelf = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmBg10Shelf", goPanelZoom.transform);
				goZmBg10ShelfCover = goZmBg10Shelf.transform.FindChild("Cover").gameObject;
				goZmBg10ShelfTyotsugai = goZmBg10Shelf.transform.FindChild("Tyotsugai1").gameObject;
				// When bShelfBg10GetFlg is true, the cover and the Tyotsugai1 child are both
				// hidden on the new instance.
				if (bShelfBg10GetFlg)
				{
					goZmBg10ShelfCover.SetActive(false);
					goZmBg10ShelfTyotsugai.SetActive(false);
				}
				if (!bScrew1OffFlg)
				{
					// Each screw is created from the same prefab, and only while its own OffFlg is
					// false. The two calls differ only in the x component of the second vector,
					// -155 versus 155, with y at -143 in both.
					goZmShelfScrew1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmShelfScrew", goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(-155f, -143f, 0f));
				}
				if (!bScrew2OffFlg)
				{
					goZmShelfScrew2 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ZmShelfScrew", goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(155f, -143f, 0f));
				}
				callZmBg();
				break;

			case "FirePlace":
				goZmFirePlace = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/ZmFirePlace", goPanelZoom.transform);
				if (!bFirePlaceChangeFlg)
				{
					// The Takigi object, passed the second vector (0, 10, 0), is added only while
					// bFirePlaceChangeFlg is false.
					goZmTakigi = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/ZmTakigi", goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(0f, 10f, 0f));
				}
				// ギャラリーズーム部屋表示
				if ((UnityEngine.PlayerPrefs.GetInt("iGalleryNo03", 0) == 0))
				{
					// GetInt returns the default 0 when the key iGalleryNo03 was never saved.
					// Gallery3 therefore appears when the key is absent or holds 0, and not once
					// any other value is stored.
					goGalleryZmItem = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery3", goPanelZoom.transform ,new Vector3(1f, 1f, 1f), new Vector3(9f, 13.5f, 0f));
				}

				callZmBg();
				break;
		}

		// sZoomObjName records the requested string for any zoomType, matched or not, after the
		// switch has built the content.
		sZoomObjName = zoomType;
		// フッターアイコンのオーバーレイ処理（画面表示後）
		setFotterButtonForZoom(zoomType, itemNo);
		// goPanelZoom is activated as the final step, after its content and the footer are set up,
		// so the close-up appears with its children already in place.
		goPanelZoom.gameObject.SetActive(true);
	}
}
