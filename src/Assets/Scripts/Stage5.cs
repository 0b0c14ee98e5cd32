/*
 * Runs stage five of a room-escape puzzle on top of a shared GameManager component: Awake and
 * Start configure the stage, and the rest are click handlers that manager-owned buttons call with
 * a function name plus int or string arguments. Most handlers call the manager's matching base
 * method, then add this stage's behaviour: they spawn or destroy prefab overlays under the zoom or
 * UI panel and advance puzzle flags. Zooms open through zoomStartClick, which first clears every
 * overlay via zmObjAllNoneActive, and close through zoomEndClick, which tears overlays down and
 * often reopens the parent container view. Item zooms point the dialog footer button at
 * zoomEndClick with the same arguments, so dismissing the dialog also closes the zoom. Progress
 * lives in private flags here (screws removed, ink used, oil filled, keys merged) alongside flags
 * on the manager.
 */
using MyLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stage5 : MonoBehaviour
{
	private GameObject masterObj;

	/// <summary>
	/// GameManager on this same GameObject, fetched in Awake; every handler goes through it, so
	/// Awake must run before any click arrives.
	/// </summary>
	private GameManager gameManagerObj;

	/// <summary>
	/// Code for the drawer lock: inputLockPanel compares it with the four digits iLockNumber1..4
	/// joined as text. It is also passed to the base lock-panel methods.
	/// </summary>
	private string strLockWord = "2152";

	/// <summary>
	/// Rebuilt on each door-lock input from the three door digits, then compared with
	/// secretWordDoor.
	/// </summary>
	private string strLockTextDoor;

	private string secretWordDoor = "435";

	/// <summary>
	/// Overlay spawned into the zoom panel while the upper drawer is open and item 2 is not yet
	/// obtained.
	/// </summary>
	private GameObject goAburasashi;

	private GameObject goCoin;

	/// <summary>
	/// Overlay in the Tsubo zoom, present only until item 4 is obtained.
	/// </summary>
	private GameObject goSumi;

	/// <summary>
	/// Child "Sumi" of the paper zoom, which is activated rather than instantiated, so it is never
	/// destroyed here.
	/// </summary>
	private GameObject goPaperSumi;

	/// <summary>
	/// Overlay in the open lower drawer, shown only after bPullOutLockOpenFlg is set.
	/// </summary>
	private GameObject goKey;

	/// <summary>
	/// Overlays for the item 2 zoom created by aburasashiClick; zoomEndClick and zmObjAllNoneActive
	/// remove them.
	/// </summary>
	private GameObject goAbrasashiTop;

	private GameObject goOilInCan;

	private GameObject goBoxOnPost;

	private GameObject goBoxOnSuisya;

	private GameObject goBox2Screw;

	/// <summary>
	/// Lives under the UI panel rather than the zoom panel, so zmObjAllNoneActive does not clear
	/// it; view changes, homeMove and roomSelectMove do.
	/// </summary>
	private GameObject goSumiOnPaper;

	private GameObject goBox3Cover;

	/// <summary>
	/// Cached when the Item6 zoom builds the cover, so boxCoverClick can swap its sprite to the
	/// open one.
	/// </summary>
	private UISprite uisBox3Cover;

	private BoxCollider bcBox3Cover;

	private GameObject goBox3Screw1;

	private GameObject goBox3Screw2;

	private GameObject goBox3Screw3;

	private GameObject goBox3Screw4;

	private GameObject goBox3Key;

	/// <summary>
	/// Each screw flag is set only by screwClick, after that screw has faded out and been
	/// destroyed. It never resets, so zoomStartClick does not recreate a removed screw.
	/// </summary>
	private bool bScrew1OffFlg;

	private bool bScrew2OffFlg;

	private bool bScrew3OffFlg;

	private bool bScrew4OffFlg;

	/// <summary>
	/// Set once by paperClick; afterwards entering view 7 or zooming the paper restores the ink
	/// overlays.
	/// </summary>
	private bool bSumiUseFlg;

	/// <summary>
	/// Set once by oilCanClick. It changes the Item2 dialog line, makes the second aburasashiClick
	/// step spawn goOilInCan, and enables the oiling branch of postClick.
	/// </summary>
	private bool bAburasahiFullFlg;

	/// <summary>
	/// One-way flag set by mergeKey after items 5 and 7 are combined.
	/// </summary>
	private bool bmergeKeyFlg;

	/// <summary>
	/// Records which key item is zoomed, so mergeKey can require one key zoomed while the other is
	/// chosen; cleared by zmObjAllNoneActive and by the item's zoomEndClick.
	/// </summary>
	private bool bItem5ZoomFlg;

	private bool bItem7ZoomFlg;

	/// <summary>
	/// Scratch array holding {panel number, type} for handlers that take string arrays; it is
	/// replaced before every use.
	/// </summary>
	private string[] zoomArr;

	/// <summary>
	/// Position in aburasashiClick's sequence: 0 shows the top, 1 opens it, 2 or more does nothing.
	/// zoomEndClick resets it to 0.
	/// </summary>
	private int clickStep;

	private int potWaterStep;

	private bool bWaterInFlg;

	private void Awake()
	{
		this.masterObj = base.gameObject.transform.root.gameObject;
		this.gameManagerObj = base.gameObject.GetComponent<GameManager>();
		// Base setup runs first, then the stage number is written both to the static
		// GameinfoScript and to the manager.
		this.gameManagerObj.baseAwake();
		GameinfoScript.challengeStageNum = 5;
		this.gameManagerObj.iChalengeStage = 5;
		this.gameManagerObj.iViewNum = 9;
		this.gameManagerObj.panelViewNumber = 7;
	}

	private void Start()
	{
		// baseStart runs before the hint, footer and flag values below are written onto the
		// manager.
		this.gameManagerObj.baseStart();
		this.gameManagerObj.iHintMaxPage = 5;
		this.gameManagerObj.iHintStartIndex = 17;
		this.gameManagerObj.gbmFooterBtnRight.intArgument = 8;
		this.gameManagerObj.gbmFooterBtnLeft.intArgument = 9;
		// These manager flags are preset to true for this stage before any input arrives.
		this.gameManagerObj.keyFlg = true;
		this.gameManagerObj.bDriverSetFlg = true;
		this.gameManagerObj.bGateOpenFlg = true;
		this.gameManagerObj.bBarrelFlg = true;
		this.gameManagerObj.bLockPanelOpenFlg = true;
		this.gameManagerObj.bHariganeReleaseFlg = true;
		this.gameManagerObj.bLumpOnFlg = true;
		this.gameManagerObj.bShelfUnderLeftFlg = true;
		this.gameManagerObj.bColorPanelOKFlg = true;
		this.gameManagerObj.bLockPanelReleaseFlg = true;
		this.gameManagerObj.bPostNobSetFlg = true;
		this.gameManagerObj.bSuiyaMoveFlg = true;
		this.gameManagerObj.bSuisyaOpenFlg = true;
		this.gameManagerObj.bHandleSetFlg = true;
		this.gameManagerObj.bBoxBg6ClashFlg = true;
		this.gameManagerObj.bLeverSetFlg = true;
		this.gameManagerObj.bGateOpenFlg = true;
		this.gameManagerObj.bSuisyaWaterFlg = true;
		// GameinfoScript fields are static and outlive the scene, so clearing them here keeps
		// ending flags from an earlier run out of this one.
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
		AudioManager.instance._BGM_SetData("Game4", false, 1f, true);
		AudioManager.instance._BGM_Play("Game4");
		// Grants the starting item; because itemGet skips the pickup sound for "Item1", this grant
		// is silent.
		this.itemGet("Item1");
		this.gameManagerObj.setFotterButtonActive();
		// Written after setFotterButtonActive so that this argument is the value the centre button
		// ends up with.
		this.gameManagerObj.gbmFooterBtnCenter.intArgument = 5;
		this.gameManagerObj.GCtalkingframemanager.StartTalking(0);
		// Builds the first view from its prefab under the UI panel and hands it to the manager.
		this.gameManagerObj.goPanelView1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7", this.gameManagerObj.goUIPanel.transform);
	}

	private void Update()
	{
	}

	private void footerViewChangeClick(int paramViewNumber)
	{
		// Ignored while bMoveOKFlg is false, for example during the 1.5 s pause in
		// inputLockDoorPanel.
		if (!this.gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		this.gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		if (paramViewNumber == 5)
		{
			AudioManager.instance._SE_Stop(new string[]
			{
				"Walk"
			});
			AudioManager.instance._SE_Play("DoorOpen", false);
			// Unity objects evaluate false once destroyed, so this check also covers an overlay
			// already removed elsewhere.
			if (this.goSumiOnPaper)
			{
				UnityEngine.Object.Destroy(this.goSumiOnPaper);
				this.goSumiOnPaper = null;
			}
		}
		else if (paramViewNumber == 6)
		{
			// Looks up the child named "Box" under goSuisya and destroys it on every entry to view
			// 6.
			this.goBoxOnSuisya = this.gameManagerObj.goSuisya.transform.FindChild("Box").gameObject;
			UnityEngine.Object.Destroy(this.goBoxOnSuisya);
			this.goBoxOnSuisya = null;
		}
		else if (paramViewNumber == 7)
		{
			// Re-creates the ink overlay each time view 7 is entered after the ink has been used,
			// since leaving the view destroys it.
			if (this.bSumiUseFlg)
			{
				this.goSumiOnPaper = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/SumiOnPaper", this.gameManagerObj.goUIPanel.transform);
			}
		}
		else if ((paramViewNumber == 8 || paramViewNumber == 9) && this.goSumiOnPaper)
		{
			UnityEngine.Object.Destroy(this.goSumiOnPaper);
			this.goSumiOnPaper = null;
		}
		// Frees assets that are no longer referenced now that the prefabs above are destroyed.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// The bMoveOKFlg guard only stops the view change; the sounds below always play, and for view
	/// 5 the stop/play pair runs twice.
	/// </summary>
	public void doorMove(int moveNo)
	{
		this.footerViewChangeClick(moveNo);
		AudioManager.instance._SE_Stop(new string[]
		{
			"Walk"
		});
		AudioManager.instance._SE_Play("DoorOpen", false);
	}

	private void doorClick()
	{
		this.gameManagerObj.baseDoorClick();
	}

	/// <summary>
	/// A chain of string compares picks the item. Each branch returns early if the manager already
	/// flags that item as obtained, so repeated pickups do nothing. Otherwise it sets the icon
	/// sprite and destroys the world overlay the item came from. An unmatched itemType sets no
	/// icon, so baseItemGet receives whatever iconSpriteName was set last.
	/// </summary>
	public void itemGet(string itemType)
	{
		if (!(itemType == "Item1"))
		{
			if (!(itemType == "Item2"))
			{
				if (!(itemType == "Item3"))
				{
					if (!(itemType == "Item4"))
					{
						if (!(itemType == "Item5"))
						{
							if (!(itemType == "Item6"))
							{
								if (!(itemType == "Item7"))
								{
									if (itemType == "Item8")
									{
										if (this.gameManagerObj.item8GetFlg)
										{
											return;
										}
										this.gameManagerObj.iconSpriteName = "Iconitem_Memo";
										Resources.UnloadUnusedAssets();
									}
								}
								else
								{
									if (this.gameManagerObj.item7GetFlg)
									{
										return;
									}
									this.gameManagerObj.iconSpriteName = "Iconitem_Key4";
								}
							}
							else
							{
								if (this.gameManagerObj.item6GetFlg)
								{
									return;
								}
								this.gameManagerObj.iconSpriteName = "Iconitem_Box3";
								// Picking up the box removes its cover and any screws still
								// showing in the zoom.
								UnityEngine.Object.Destroy(this.goBox3Cover);
								this.goBox3Cover = null;
								if (this.goBox3Screw1)
								{
									UnityEngine.Object.Destroy(this.goBox3Screw1);
									this.goBox3Screw1 = null;
								}
								if (this.goBox3Screw2)
								{
									UnityEngine.Object.Destroy(this.goBox3Screw2);
									this.goBox3Screw2 = null;
								}
								if (this.goBox3Screw3)
								{
									UnityEngine.Object.Destroy(this.goBox3Screw3);
									this.goBox3Screw3 = null;
								}
								if (this.goBox3Screw4)
								{
									UnityEngine.Object.Destroy(this.goBox3Screw4);
									this.goBox3Screw4 = null;
								}
								Resources.UnloadUnusedAssets();
							}
						}
						else
						{
							if (this.gameManagerObj.item5GetFlg)
							{
								return;
							}
							this.gameManagerObj.iconSpriteName = "Iconitem_Key3";
							UnityEngine.Object.Destroy(this.goKey);
							this.goKey = null;
							Resources.UnloadUnusedAssets();
						}
					}
					else
					{
						if (this.gameManagerObj.item4GetFlg)
						{
							return;
						}
						this.gameManagerObj.iconSpriteName = "Iconitem_Sumi";
						UnityEngine.Object.Destroy(this.goSumi);
						this.goSumi = null;
					}
				}
				else
				{
					if (this.gameManagerObj.item3GetFlg)
					{
						return;
					}
					this.gameManagerObj.iconSpriteName = "Iconitem_Coin";
				}
			}
			else
			{
				if (this.gameManagerObj.item2GetFlg)
				{
					return;
				}
				this.gameManagerObj.iconSpriteName = "Iconitem_Oil";
				UnityEngine.Object.Destroy(this.goAburasashi);
				this.goAburasashi = null;
				Resources.UnloadUnusedAssets();
			}
		}
		else
		{
			if (this.gameManagerObj.item1GetFlg)
			{
				return;
			}
			this.gameManagerObj.iconSpriteName = "Iconitem_Harigane";
		}
		// Registers the pickup with the manager, using the icon name chosen above.
		this.gameManagerObj.baseItemGet(itemType, this.gameManagerObj.iconSpriteName);
		// After a pickup, the container the item came from is reopened: Item2 and Item5 the drawer
		// zoom with the matching drawer open, Item3 the wall shelf, Item4 the Tsubo, Item6 the
		// post.
		if (itemType == "Item2")
		{
			this.zoomArr = new string[]
			{
				"1",
				"PullOut"
			};
			this.zoomStartClick(this.zoomArr);
			this.pullOutUpperClick("Open");
		}
		else if (itemType == "Item3")
		{
			this.zoomArr = new string[]
			{
				"1",
				"WallShelf"
			};
			this.zoomStartClick(this.zoomArr);
			this.zoomArr = new string[]
			{
				"1",
				"Open"
			};
			this.wallShelfClick(this.zoomArr);
		}
		else if (itemType == "Item4")
		{
			this.zoomArr = new string[]
			{
				"1",
				"Tsubo"
			};
			this.zoomStartClick(this.zoomArr);
		}
		else if (itemType == "Item5")
		{
			this.zoomArr = new string[]
			{
				"1",
				"PullOut"
			};
			this.zoomStartClick(this.zoomArr);
			this.pullOutUnderClick("Open");
		}
		else if (itemType == "Item6")
		{
			this.zoomArr = new string[]
			{
				"1",
				"Post"
			};
			this.zoomStartClick(this.zoomArr);
			this.postClick("Open");
		}
		// Every item except the starting Item1 stops other effects and plays the pickup sound.
		if (itemType != "Item1")
		{
			AudioManager.instance._SE_StopALL(false);
			AudioManager.instance._SE_Play("ItemGet", false);
			return;
		}
	}

	private void itemChoiceOn(string[] argumentArr)
	{
		this.gameManagerObj.baseItemChoiceOn(argumentArr);
	}

	public void zoomStartClick(string[] argumentArr)
	{
		if (!this.gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		// argumentArr[0] is the zoom panel number and [1] the zoom type; int.Parse throws if [0]
		// is not numeric.
		int iZoomPanelNo = int.Parse(argumentArr[0]);
		string strZoomType = argumentArr[1];
		// Clearing every overlay before the base zoom starts keeps objects from a previous zoom
		// out of this one.
		this.zmObjAllNoneActive();
		this.gameManagerObj.baseZoomStartClick(strZoomType, iZoomPanelNo);
		if (strZoomType != null)
		{
			if (!(strZoomType == "Item1"))
			{
				if (!(strZoomType == "Item2"))
				{
					if (!(strZoomType == "Item3"))
					{
						if (!(strZoomType == "Item4"))
						{
							if (!(strZoomType == "Item5"))
							{
								if (!(strZoomType == "Item6"))
								{
									if (!(strZoomType == "Item7"))
									{
										if (strZoomType == "Item8")
										{
											// Each item branch starts that item's dialog line,
											// retargets the dialog footer to zoomEndClick with the
											// same type and panel, and sets the zoom image sprite.
											this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16, "Item");
											this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
											this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
											this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
											this.gameManagerObj.uisZmItem8Img.spriteName = "item_Memo";
										}
										else if (strZoomType == "Paper")
										{
											if (this.bSumiUseFlg)
											{
												this.goPaperSumi = this.gameManagerObj.goZmPaper.transform.FindChild("Sumi").gameObject;
												this.goPaperSumi.SetActive(true);
											}
										}
										else if (strZoomType == "Tsubo")
										{
											if (!this.gameManagerObj.item4GetFlg)
											{
												this.goSumi = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/Sumi", this.gameManagerObj.goPanelZoom.transform);
											}
										}
									}
									else
									{
										this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(32, "Item");
										this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
										this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
										this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
										this.gameManagerObj.uisZmItem7Img.spriteName = "item_Key4";
										// Once item 7 is owned, clicking its zoom image calls
										// mergeKey.
										if (this.gameManagerObj.item7GetFlg)
										{
											this.gameManagerObj.gbmZmItem7.functionName = "mergeKey";
											this.gameManagerObj.gbmZmItem7.intArgument = 0;
											this.gameManagerObj.gbmZmItem7.strArgument = string.Empty;
										}
										this.bItem7ZoomFlg = true;
									}
								}
								else
								{
									// The "screws still on" line plays only while no screw has
									// been removed.
									if (!this.bScrew1OffFlg && !this.bScrew2OffFlg && !this.bScrew3OffFlg && !this.bScrew4OffFlg)
									{
										this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(31, "Item");
									}
									this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
									this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
									this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
									this.gameManagerObj.uisZmItem6Img.spriteName = "item_Box3";
									// A new cover is created on every Item6 zoom, and its sprite
									// component is cached for boxCoverClick.
									this.goBox3Cover = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Cover", this.gameManagerObj.goPanelZoom.transform);
									this.uisBox3Cover = (UISprite)this.goBox3Cover.GetComponent("UISprite");
									// The cover's collider is enabled only when item 6 is owned,
									// so the cover only reacts to clicks then.
									if (this.gameManagerObj.item6GetFlg)
									{
										this.bcBox3Cover = (BoxCollider)this.goBox3Cover.GetComponent("BoxCollider");
										this.bcBox3Cover.enabled = true;
									}
									// A screw is recreated only if it has not been removed and no
									// copy already exists.
									if (!this.bScrew1OffFlg && !this.goBox3Screw1)
									{
										this.goBox3Screw1 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Screw1", this.gameManagerObj.goPanelZoom.transform);
									}
									if (!this.bScrew2OffFlg && !this.goBox3Screw2)
									{
										this.goBox3Screw2 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Screw2", this.gameManagerObj.goPanelZoom.transform);
									}
									if (!this.bScrew3OffFlg && !this.goBox3Screw3)
									{
										this.goBox3Screw3 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Screw3", this.gameManagerObj.goPanelZoom.transform);
									}
									if (!this.bScrew4OffFlg && !this.goBox3Screw4)
									{
										this.goBox3Screw4 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Screw4", this.gameManagerObj.goPanelZoom.transform);
									}
								}
							}
							else
							{
								// After the merge the key zoom uses the merged sprite and dialog
								// 33 instead of 30.
								if (this.bmergeKeyFlg)
								{
									this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(33, "Item");
									this.gameManagerObj.uisZmItem5Img.spriteName = "item_Key34_1";
								}
								else
								{
									this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Item");
									this.gameManagerObj.uisZmItem5Img.spriteName = "item_Key3";
								}
								this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
								this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
								this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
								if (this.gameManagerObj.item5GetFlg)
								{
									this.gameManagerObj.gbmZmItem5.functionName = "mergeKey";
									this.gameManagerObj.gbmZmItem5.intArgument = 0;
									this.gameManagerObj.gbmZmItem5.strArgument = string.Empty;
								}
								this.bItem5ZoomFlg = true;
							}
						}
						else
						{
							this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(29, "Item");
							this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
							this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
							this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
							this.gameManagerObj.uisZmItem4Img.spriteName = "item_Sumi";
						}
					}
					else
					{
						this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(28, "Item");
						this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
						this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
						this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
						this.gameManagerObj.uisZmItem3Img.spriteName = "item_Coin";
					}
				}
				else
				{
					if (!this.bAburasahiFullFlg)
					{
						this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(26, "Item");
					}
					else
					{
						this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(27, "Item");
					}
					this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
					this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
					this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
					this.gameManagerObj.uisZmItem2Img.spriteName = "item_Oil";
					// With item 2 owned, clicking its zoom image steps through aburasashiClick.
					if (this.gameManagerObj.item2GetFlg)
					{
						this.gameManagerObj.gbmZmItem2.functionName = "aburasashiClick";
						this.gameManagerObj.gbmZmItem2.intArgument = 0;
						this.gameManagerObj.gbmZmItem2.strArgument = string.Empty;
					}
				}
			}
			else
			{
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(12, "Item");
				this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				this.gameManagerObj.gbmSerifFotter.strArgument = strZoomType;
				this.gameManagerObj.gbmSerifFotter.intArgument = iZoomPanelNo;
				this.gameManagerObj.uisZmItem1Img.spriteName = "item_Harigane";
			}
		}
		Resources.UnloadUnusedAssets();
	}

	private void zoomEndClick(string[] argumentArr)
	{
		if (!this.gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		int iZoomPanelNo = int.Parse(argumentArr[0]);
		string strZoomType = argumentArr[1];
		this.gameManagerObj.baseZoomEndClick(strZoomType, iZoomPanelNo);
		// Resetting clickStep makes the next Item2 zoom start aburasashiClick from the first step.
		this.clickStep = 0;
		if (strZoomType != null)
		{
			if (!(strZoomType == "Item1"))
			{
				if (!(strZoomType == "Item2"))
				{
					if (!(strZoomType == "Item3"))
					{
						if (!(strZoomType == "Item4"))
						{
							if (!(strZoomType == "Item5"))
							{
								if (!(strZoomType == "Item6"))
								{
									if (!(strZoomType == "Item7"))
									{
										if (!(strZoomType == "Post"))
										{
											if (!(strZoomType == "WallShelf"))
											{
												if (!(strZoomType == "PullOut"))
												{
													if (!(strZoomType == "PullOutLock"))
													{
														if (strZoomType == "Tsubo")
														{
															// Closing the Tsubo zoom removes the ink overlay if
															// it is still there.
															if (this.goSumi)
															{
																UnityEngine.Object.Destroy(this.goSumi);
																this.goSumi = null;
															}
														}
													}
													else
													{
														// Closing the lock zoom returns to the drawer zoom
														// instead of the room view.
														this.zoomArr = new string[]
														{
															"1",
															"PullOut"
														};
														this.zoomStartClick(this.zoomArr);
													}
												}
												else
												{
													if (this.goAburasashi)
													{
														UnityEngine.Object.Destroy(this.goAburasashi);
														this.goAburasashi = null;
													}
													if (this.goKey)
													{
														UnityEngine.Object.Destroy(this.goKey);
														this.goKey = null;
													}
												}
											}
											else if (this.goCoin)
											{
												UnityEngine.Object.Destroy(this.goCoin);
												this.goCoin = null;
											}
										}
										else if (this.goBoxOnPost)
										{
											UnityEngine.Object.Destroy(this.goBoxOnPost);
											this.goBoxOnPost = null;
										}
									}
									else
									{
										this.bItem7ZoomFlg = false;
									}
								}
								else
								{
									// Closing the box zoom removes the cover, any screws left and
									// the key overlay. If item 6 is still not owned, the post view
									// is reopened with its door open.
									UnityEngine.Object.Destroy(this.goBox3Cover);
									this.goBox3Cover = null;
									if (this.goBox3Screw1)
									{
										UnityEngine.Object.Destroy(this.goBox3Screw1);
										this.goBox3Screw1 = null;
									}
									if (this.goBox3Screw2)
									{
										UnityEngine.Object.Destroy(this.goBox3Screw2);
										this.goBox3Screw2 = null;
									}
									if (this.goBox3Screw3)
									{
										UnityEngine.Object.Destroy(this.goBox3Screw3);
										this.goBox3Screw3 = null;
									}
									if (this.goBox3Screw4)
									{
										UnityEngine.Object.Destroy(this.goBox3Screw4);
										this.goBox3Screw4 = null;
									}
									if (this.goBox3Key)
									{
										UnityEngine.Object.Destroy(this.goBox3Key);
										this.goBox3Key = null;
									}
									if (!this.gameManagerObj.item6GetFlg)
									{
										this.zoomArr = new string[]
										{
											"1",
											"Post"
										};
										this.zoomStartClick(this.zoomArr);
										this.postClick("Open");
									}
								}
							}
							else
							{
								// While item 5 is not obtained, closing its zoom reopens the
								// drawer zoom with the lower drawer open.
								if (!this.gameManagerObj.item5GetFlg)
								{
									this.zoomArr = new string[]
									{
										"1",
										"PullOut"
									};
									this.zoomStartClick(this.zoomArr);
									this.pullOutUnderClick("Open");
								}
								this.bItem5ZoomFlg = false;
							}
						}
						else if (!this.gameManagerObj.item4GetFlg)
						{
							this.zoomArr = new string[]
							{
								"1",
								"Tsubo"
							};
							this.zoomStartClick(this.zoomArr);
						}
					}
					else if (!this.gameManagerObj.item3GetFlg)
					{
						this.zoomArr = new string[]
						{
							"1",
							"WallShelf"
						};
						this.zoomStartClick(this.zoomArr);
						this.zoomArr = new string[]
						{
							"1",
							"Open"
						};
						this.wallShelfClick(this.zoomArr);
					}
				}
				else
				{
					// While item 2 is not obtained, closing its zoom reopens the upper drawer. The
					// overlays from aburasashiClick are removed in either case.
					if (!this.gameManagerObj.item2GetFlg)
					{
						this.zoomArr = new string[]
						{
							"1",
							"PullOut"
						};
						this.zoomStartClick(this.zoomArr);
						this.pullOutUpperClick("Open");
					}
					if (this.goAbrasashiTop)
					{
						UnityEngine.Object.Destroy(this.goAbrasashiTop);
						this.goAbrasashiTop = null;
					}
					if (this.goOilInCan)
					{
						UnityEngine.Object.Destroy(this.goOilInCan);
						this.goOilInCan = null;
					}
				}
			}
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Clears both key-zoom flags, runs the base reset, then destroys each zoom-panel overlay this
	/// class can spawn and nulls its field. goSumiOnPaper sits under the UI panel and is left
	/// alone.
	/// </summary>
	private void zmObjAllNoneActive()
	{
		this.bItem5ZoomFlg = false;
		this.bItem7ZoomFlg = false;
		this.gameManagerObj.baseZmObjAllNoneActive();
		if (this.goAburasashi)
		{
			UnityEngine.Object.Destroy(this.goAburasashi);
			this.goAburasashi = null;
		}
		if (this.goSumi)
		{
			UnityEngine.Object.Destroy(this.goSumi);
			this.goSumi = null;
		}
		if (this.goKey)
		{
			UnityEngine.Object.Destroy(this.goKey);
			this.goKey = null;
		}
		if (this.goCoin)
		{
			UnityEngine.Object.Destroy(this.goCoin);
			this.goCoin = null;
		}
		if (this.goAbrasashiTop)
		{
			UnityEngine.Object.Destroy(this.goAbrasashiTop);
			this.goAbrasashiTop = null;
		}
		if (this.goOilInCan)
		{
			UnityEngine.Object.Destroy(this.goOilInCan);
			this.goOilInCan = null;
		}
		if (this.goBoxOnPost)
		{
			UnityEngine.Object.Destroy(this.goBoxOnPost);
			this.goBoxOnPost = null;
		}
		if (this.goBox3Key)
		{
			UnityEngine.Object.Destroy(this.goBox3Key);
			this.goBox3Key = null;
		}
		if (this.goBox3Cover)
		{
			UnityEngine.Object.Destroy(this.goBox3Cover);
			this.goBox3Cover = null;
		}
		if (this.goBox3Screw1)
		{
			UnityEngine.Object.Destroy(this.goBox3Screw1);
			this.goBox3Screw1 = null;
		}
		if (this.goBox3Screw2)
		{
			UnityEngine.Object.Destroy(this.goBox3Screw2);
			this.goBox3Screw2 = null;
		}
		if (this.goBox3Screw3)
		{
			UnityEngine.Object.Destroy(this.goBox3Screw3);
			this.goBox3Screw3 = null;
		}
		if (this.goBox3Screw4)
		{
			UnityEngine.Object.Destroy(this.goBox3Screw4);
			this.goBox3Screw4 = null;
		}
	}

	private void inputLockPanel(string[] argumentArr)
	{
		// Once the drawer lock is open, further input is ignored and the digits no longer change.
		if (this.gameManagerObj.bPullOutLockOpenFlg)
		{
			return;
		}
		this.gameManagerObj.baseInputLockPanel(argumentArr, this.strLockWord, "NumberBrown");
		// Joins the four digits as text after the base call has updated them; for example digits
		// 1, 0, 9, 3 give "1093", which is compared with strLockWord as a whole string.
		this.gameManagerObj.strLockText = this.gameManagerObj.iLockNumber1.ToString() + this.gameManagerObj.iLockNumber2.ToString() + this.gameManagerObj.iLockNumber3.ToString() + this.gameManagerObj.iLockNumber4.ToString();
		if (this.strLockWord == this.gameManagerObj.strLockText && !this.gameManagerObj.bPullOutLockOpenFlg)
		{
			this.gameManagerObj.StartCoroutine("changeLockPanel");
			AudioManager.instance._SE_Play("KeyOpen", false);
			this.gameManagerObj.bPullOutLockOpenFlg = true;
		}
	}

	private void inputLockPanelAlphabet(string[] argumentArr)
	{
		this.gameManagerObj.baseInputLockPanelAlphabet(argumentArr, this.strLockWord, "TextWhite_");
	}

	/// <summary>
	/// This is an iterator, so it must be started as a coroutine; a plain call runs none of its
	/// body. The three door digits are joined and compared with secretWordDoor.
	/// </summary>
	private IEnumerator inputLockDoorPanel(string[] argumentArr)
	{
		this.gameManagerObj.baseInputLockDoorPanel(argumentArr, this.strLockWord, "NumberBrown");
		this.strLockTextDoor = this.gameManagerObj.iDoorLockNumber1.ToString() + this.gameManagerObj.iDoorLockNumber2.ToString() + this.gameManagerObj.iDoorLockNumber3.ToString();
		if (this.strLockTextDoor == this.secretWordDoor && !this.gameManagerObj.bBg8DoorOpenFlg)
		{
			// Movement is blocked for the 1.5 s unlock pause. It is re-enabled before zoomEndClick
			// because zoomEndClick returns at once while bMoveOKFlg is false.
			this.gameManagerObj.bMoveOKFlg = false;
			this.gameManagerObj.StartCoroutine("changeLockPanel");
			AudioManager.instance._SE_Play("KeyOpen", false);
			this.gameManagerObj.bBg8DoorOpenFlg = true;
			yield return new WaitForSeconds(1.5f);
			this.gameManagerObj.bMoveOKFlg = true;
			this.zoomArr = new string[]
			{
				"1",
				"DoorLockBg8"
			};
			this.zoomEndClick(this.zoomArr);
			this.gameManagerObj.GCtalkingframemanager.StartTalking(6);
		}
		yield break;
	}

	private void mergeKey()
	{
		// A merge needs one key zoomed while the other key is chosen in the inventory;
		// bmergeKeyFlg makes it happen only once.
		if ((this.bItem5ZoomFlg && this.gameManagerObj.bItem7ChoiceFlg) || (this.bItem7ZoomFlg && this.gameManagerObj.bItem5ChoiceFlg))
		{
			if (!this.bmergeKeyFlg)
			{
				this.bmergeKeyFlg = true;
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(33, "Item");
				// If item 7 is zoomed, its zoom is closed and item 5's zoom opened to show the
				// result. If item 5 is already zoomed, only the dialog footer is pointed at
				// closing Item5 on panel 1.
				if (this.bItem7ZoomFlg)
				{
					this.zoomArr = new string[]
					{
						"1",
						"Item7"
					};
					this.zoomEndClick(this.zoomArr);
					this.zoomArr = new string[]
					{
						"1",
						"Item5"
					};
					this.zoomStartClick(this.zoomArr);
				}
				else
				{
					this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
					this.gameManagerObj.gbmSerifFotter.strArgument = "Item5";
					this.gameManagerObj.gbmSerifFotter.intArgument = 1;
				}
				this.gameManagerObj.uisItem5Icon.spriteName = "Iconitem_Key34_1";
				// Item 7 is spent: its icon and zoom image object are destroyed, item 5's icon
				// shows the merged key, and choice state is cleared.
				this.gameManagerObj.costItemIcon(this.gameManagerObj.item7IconObj, this.gameManagerObj.item7IconGbm);
				UnityEngine.Object.Destroy(this.gameManagerObj.item7IconObj);
				this.gameManagerObj.item7IconObj = null;
				UnityEngine.Object.Destroy(this.gameManagerObj.goZmItem7);
				this.gameManagerObj.goZmItem7 = null;
				this.gameManagerObj.uisZmItem5Img.spriteName = "item_Key34_1";
				this.gameManagerObj.goItemChoiceBg.SetActive(false);
				this.gameManagerObj.baseItemChoiceOff(this.gameManagerObj.item5IconObj, this.gameManagerObj.item5IconGbm);
				this.bItem5ZoomFlg = false;
				this.bItem7ZoomFlg = false;
				this.gameManagerObj.bItem5ChoiceFlg = false;
				this.gameManagerObj.bItem7ChoiceFlg = false;
				AudioManager.instance._SE_Play("ItemGet", false);
				return;
			}
		}
		// Reached after the merge, or when the merge conditions fail; once merged, clicking the
		// item 5 zoom image switches it to the second merged sprite.
		if (this.bmergeKeyFlg)
		{
			this.gameManagerObj.uisZmItem5Img.spriteName = "item_Key34_2";
		}
	}

	/// <summary>
	/// Step 0 switches the image and adds the top overlay. Step 1 opens it, re-creating the top if
	/// an earlier zoom reset removed it, and adds goOilInCan once the oil is filled. Steps 2 and
	/// later do nothing until zoomEndClick resets clickStep.
	/// </summary>
	private void aburasashiClick()
	{
		if (this.clickStep == 0)
		{
			this.gameManagerObj.uisZmItem2Img.spriteName = "item_Oil2";
			this.goAbrasashiTop = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/AbrasashiTop", this.gameManagerObj.goPanelZoom.transform);
			this.clickStep++;
		}
		else if (this.clickStep == 1)
		{
			AudioManager.instance._SE_Play("BinOpen", false);
			if (!this.goAbrasashiTop)
			{
				this.goAbrasashiTop = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/AbrasashiTop", this.gameManagerObj.goPanelZoom.transform);
			}
			UISprite uisAbrasashiTop = (UISprite)this.goAbrasashiTop.GetComponent("UISprite");
			uisAbrasashiTop.spriteName = "item_Oil2_Open";
			this.clickStep++;
			if (this.bAburasahiFullFlg)
			{
				this.goOilInCan = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/OilInCan", this.gameManagerObj.goPanelZoom.transform);
			}
		}
	}

	/// <summary>
	/// Coroutine that works only while item 3 is chosen. It fades the tapped screw to alpha 0 over
	/// 1 s, waits, then destroys it. The off flag is set only after the wait, so boxCoverClick
	/// still counts the screw during the fade. A tapPlace outside 1–4 only plays the sound.
	/// </summary>
	private IEnumerator screwClick(int tapPlace)
	{
		if (this.gameManagerObj.bItem3ChoiceFlg)
		{
			AudioManager.instance._SE_Play("Screw", false);
			switch (tapPlace)
			{
			case 1:
				TweenAlpha.Begin(this.goBox3Screw1, 1f, 0f);
				yield return new WaitForSeconds(1f);
				UnityEngine.Object.Destroy(this.goBox3Screw1);
				this.goBox3Screw1 = null;
				this.bScrew1OffFlg = true;
				break;
			case 2:
				TweenAlpha.Begin(this.goBox3Screw2, 1f, 0f);
				yield return new WaitForSeconds(1f);
				UnityEngine.Object.Destroy(this.goBox3Screw2);
				this.goBox3Screw2 = null;
				this.bScrew2OffFlg = true;
				break;
			case 3:
				TweenAlpha.Begin(this.goBox3Screw3, 1f, 0f);
				yield return new WaitForSeconds(1f);
				UnityEngine.Object.Destroy(this.goBox3Screw3);
				this.goBox3Screw3 = null;
				this.bScrew3OffFlg = true;
				break;
			case 4:
				TweenAlpha.Begin(this.goBox3Screw4, 1f, 0f);
				yield return new WaitForSeconds(1f);
				UnityEngine.Object.Destroy(this.goBox3Screw4);
				this.goBox3Screw4 = null;
				this.bScrew4OffFlg = true;
				break;
			}
		}
		yield break;
	}

	private void boxCoverClick(string actType)
	{
		// The cover opens only with all four screws off, key item 7 not yet obtained and actType
		// "Open". With none removed, only the closed sound plays; with some removed, nothing
		// happens.
		if (this.bScrew1OffFlg && this.bScrew2OffFlg && this.bScrew3OffFlg && this.bScrew4OffFlg && !this.gameManagerObj.item7GetFlg && actType == "Open")
		{
			AudioManager.instance._SE_Play("MetalOpen", false);
			this.goBox3Key = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Box3/Box3Key", this.gameManagerObj.goPanelZoom.transform);
			this.uisBox3Cover.spriteName = "item_Box3_Open";
		}
		else if (!this.bScrew1OffFlg && !this.bScrew2OffFlg && !this.bScrew3OffFlg && !this.bScrew4OffFlg)
		{
			AudioManager.instance._SE_Play("MetalClose", false);
		}
	}

	public void exitClick()
	{
		// The exit, gate and move coroutines live on the manager, so they are started there by
		// name.
		this.gameManagerObj.StartCoroutine("baseExitClick");
	}

	public void leverHoleClick()
	{
	}

	public void gateClick()
	{
		this.gameManagerObj.StartCoroutine("baseGateClick");
	}

	public void gatePanelLockClick(string actType)
	{
		this.gameManagerObj.baseGatePanelLockClick(actType);
	}

	public void leverClick()
	{
	}

	public void barrelClick(string actType)
	{
		this.gameManagerObj.baseBarrelClick(actType);
	}

	public void kinomiClick()
	{
		this.gameManagerObj.baseKinomiClick();
	}

	public void stoneClick()
	{
		this.gameManagerObj.baseStoneClick();
	}

	public void kirikabuClick()
	{
		AudioManager.instance._SE_Play("Button", false);
		this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17, "Common");
	}

	public void wellClick()
	{
		this.gameManagerObj.baseWellClick();
	}

	public void wellUpperClick()
	{
		this.gameManagerObj.baseWellUpperClick();
	}

	public void doorBg3Click()
	{
		this.gameManagerObj.baseDoorBg3Click();
	}

	public void shelfUpperClick(string[] argumentArr)
	{
		int clickPlace = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		this.gameManagerObj.baseShelfUpperClick(actType, clickPlace);
	}

	public void shelfUnderClick(string[] argumentArr)
	{
		int clickPlace = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		this.gameManagerObj.baseShelfUnderClick(actType, clickPlace);
	}

	public void lumpClick()
	{
		this.gameManagerObj.baseLumpClick();
	}

	public void potClick()
	{
		this.gameManagerObj.basePotClick();
	}

	public void driverHandClick()
	{
		// Dialog 31 plays when item 6 is chosen and at least one screw is still on; otherwise the
		// button sound and dialog 30 play.
		if (this.gameManagerObj.bItem6ChoiceFlg && (!this.bScrew1OffFlg || !this.bScrew2OffFlg || !this.bScrew3OffFlg || !this.bScrew4OffFlg))
		{
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(31, "Common");
		}
		else
		{
			AudioManager.instance._SE_Play("Button", false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");
		}
	}

	/// <summary>
	/// Coroutine version of driverHandClick with the same two outcomes, plus a bMoveOKFlg guard.
	/// </summary>
	public IEnumerator driverClick()
	{
		if (!this.gameManagerObj.bMoveOKFlg)
		{
			yield break;
		}
		if (this.gameManagerObj.bItem6ChoiceFlg && (!this.bScrew1OffFlg || !this.bScrew2OffFlg || !this.bScrew3OffFlg || !this.bScrew4OffFlg))
		{
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(31, "Common");
			yield break;
		}
		AudioManager.instance._SE_Play("Button", false);
		this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");
		yield break;
	}

	private void shelfUnderKeyClick()
	{
	}

	public void risuClick()
	{
		AudioManager.instance._SE_Play("Button", false);
		this.gameManagerObj.GCtalkingframemanager.StartTalking(13);
	}

	public void doorBg5Click()
	{
		this.doorMove(7);
	}

	public void postClick(string actType)
	{
		// Using the filled item 2 on the post oils it; this happens only once, because bPostOilFlg
		// stays set.
		if (this.bAburasahiFullFlg && this.gameManagerObj.bItem2ChoiceFlg && !this.gameManagerObj.bPostOilFlg)
		{
			AudioManager.instance._SE_Play("MetalClose", false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(44, "Common");
			this.gameManagerObj.bPostOilFlg = true;
		}
		else
		{
			this.gameManagerObj.basePostClick(actType);
			// Opening the post shows the box overlay while item 6 is unobtained. Closing removes
			// it only after the post is oiled, and boxClick requires that same flag.
			if (actType == "Open" && !this.gameManagerObj.item6GetFlg && !this.goBoxOnPost)
			{
				this.goBoxOnPost = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Box", this.gameManagerObj.goUIPanel.transform);
			}
			else if (actType == "Close" && this.gameManagerObj.bPostOilFlg && this.goBoxOnPost)
			{
				UnityEngine.Object.Destroy(this.goBoxOnPost);
				this.goBoxOnPost = null;
			}
		}
	}

	public void boxClick()
	{
		if (!this.gameManagerObj.bPostOilFlg)
		{
			return;
		}
		this.zoomArr = new string[]
		{
			"1",
			"Item6"
		};
		this.zoomStartClick(this.zoomArr);
	}

	public void boxBg6Click()
	{
	}

	public void suisyaClick()
	{
		AudioManager.instance._SE_Play("Button", false);
		this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(46, "Common");
	}

	public void panelBg6LockClick(string actType)
	{
		this.gameManagerObj.basePanelBg6LockClick(actType);
	}

	public void handleHoleClick()
	{
	}

	public void handleOnPanelClick()
	{
	}

	public void wallShelfClick(string[] argumentArr)
	{
		int clickPlace = int.Parse(argumentArr[0]);
		string actType = argumentArr[1];
		this.gameManagerObj.baseWallShelfClick(actType, clickPlace);
		// The coin appears only for shelf place 1 while item 3 is not yet obtained.
		if (actType == "Open" && !this.gameManagerObj.item3GetFlg && clickPlace == 1)
		{
			this.goCoin = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/Coin", this.gameManagerObj.goPanelZoom.transform);
		}
		else if (actType == "Close" && this.goCoin)
		{
			UnityEngine.Object.Destroy(this.goCoin);
			this.goCoin = null;
		}
	}

	public void paperClick()
	{
		// Using item 4 on the paper activates the ink child, adds the view overlay and sets
		// bSumiUseFlg. Later clicks only repeat dialog 63; before that, dialog 62 plays.
		if (this.gameManagerObj.bItem4ChoiceFlg && !this.bSumiUseFlg)
		{
			AudioManager.instance._SE_Play("ItemGet", false);
			this.goPaperSumi = this.gameManagerObj.goZmPaper.transform.FindChild("Sumi").gameObject;
			this.goPaperSumi.SetActive(true);
			this.bSumiUseFlg = true;
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(63, "Common");
			this.goSumiOnPaper = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/SumiOnPaper", this.gameManagerObj.goUIPanel.transform);
		}
		else if (this.bSumiUseFlg)
		{
			AudioManager.instance._SE_Play("Button", false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(63, "Common");
		}
		else
		{
			AudioManager.instance._SE_Play("Button", false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(62, "Common");
		}
	}

	private void chairClick()
	{
		this.gameManagerObj.baseChairClick();
	}

	public void shelfBg7Click(string actType)
	{
		// With item 5 chosen, the shelf is unlocked once through the manager's changeLockPanel
		// coroutine; every other click goes to the base handler.
		if (this.gameManagerObj.bItem5ChoiceFlg && !this.gameManagerObj.bShelfBg7OpenFlg)
		{
			this.gameManagerObj.bShelfBg7OpenFlg = true;
			this.gameManagerObj.StartCoroutine("changeLockPanel");
		}
		else
		{
			this.gameManagerObj.baseShelfBg7Click(actType);
		}
	}

	private void oilCoverClick()
	{
		// With item 3 chosen, the oil cover is hidden once and bOilCanOpenFlg is set; oilCanClick
		// needs that flag.
		if (this.gameManagerObj.bItem3ChoiceFlg && !this.gameManagerObj.bOilCanOpenFlg)
		{
			AudioManager.instance._SE_Play("MetalOpen", false);
			this.gameManagerObj.bOilCanOpenFlg = true;
			this.gameManagerObj.goOilCover.SetActive(false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(60, "Common");
		}
		else
		{
			this.gameManagerObj.baseOilCoverClick();
		}
	}

	private void oilCanClick()
	{
		// The fill flag is set first so that the Item2 zoom uses the filled dialog line and the
		// second aburasashiClick spawns goOilInCan. The shelf zoom closes, the Item2 zoom opens,
		// and two steps run from 0 to show the open, filled state.
		if (this.gameManagerObj.bOilCanOpenFlg && this.gameManagerObj.bItem2ChoiceFlg && !this.bAburasahiFullFlg)
		{
			this.bAburasahiFullFlg = true;
			this.zoomArr = new string[]
			{
				"1",
				"ShelfBg7"
			};
			this.zoomEndClick(this.zoomArr);
			this.zoomArr = new string[]
			{
				"1",
				"Item2"
			};
			this.zoomStartClick(this.zoomArr);
			this.clickStep = 0;
			this.aburasashiClick();
			this.aburasashiClick();
			AudioManager.instance._SE_StopALL(false);
			AudioManager.instance._SE_Play("ItemGet", false);
		}
		else
		{
			this.gameManagerObj.baseOilCanClick();
		}
	}

	private void scratchClick()
	{
		AudioManager.instance._SE_Play("Button", false);
		this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(69, "Common");
	}

	public void pullOutUpperClick(string actType)
	{
		// With item 1 chosen and not yet used here, the item is spent: two prefabs are placed at
		// fixed scale and offsets, and its icon is removed from the inventory.
		if (!this.gameManagerObj.bPullOutHariganeFlg && this.gameManagerObj.bItem1ChoiceFlg)
		{
			AudioManager.instance._SE_Play("ItemGet", false);
			this.gameManagerObj.bPullOutHariganeFlg = true;
			this.gameManagerObj.goZmPullOutHarigane = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOutHarigane", this.gameManagerObj.goPanelZoom.transform, Vector3.one, new Vector3(0f, -25f, 0f));
			this.gameManagerObj.goHariganeBg8 = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Harigane", this.gameManagerObj.goUIPanel.transform, Vector3.one, new Vector3(-9f, -1.3f, 0f));
			this.gameManagerObj.costItemIcon(this.gameManagerObj.item1IconObj, this.gameManagerObj.item1IconGbm);
			this.gameManagerObj.bItem1ChoiceFlg = false;
			UnityEngine.Object.Destroy(this.gameManagerObj.item1IconObj);
			this.gameManagerObj.item1IconObj = null;
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(66, "Common");
		}
		else
		{
			this.gameManagerObj.basePullOutUpperClick(actType);
			// The overlay appears only after item 1 has been used in the drawer and while item 2
			// is unobtained.
			if (actType == "Open" && this.gameManagerObj.bPullOutHariganeFlg && !this.gameManagerObj.item2GetFlg)
			{
				this.goAburasashi = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Aburasashi", this.gameManagerObj.goPanelZoom.transform);
			}
			else if (actType == "Close" && this.goAburasashi)
			{
				UnityEngine.Object.Destroy(this.goAburasashi);
				this.goAburasashi = null;
			}
		}
	}

	public void pullOutUnderClick(string actType)
	{
		this.gameManagerObj.basePullOutUnderClick(actType);
		// The key overlay appears only once the drawer lock is open and item 5 is unobtained, and
		// no second copy is made.
		if (actType == "Open" && this.gameManagerObj.bPullOutLockOpenFlg && !this.gameManagerObj.item5GetFlg && !this.goKey)
		{
			this.goKey = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Key", this.gameManagerObj.goPanelZoom.transform);
		}
		else if (actType == "Close" && this.goKey)
		{
			UnityEngine.Object.Destroy(this.goKey);
			this.goKey = null;
		}
	}

	private void roomDoorBg8Click()
	{
		// Only the locked message plays; once the door is open this handler does nothing.
		if (!this.gameManagerObj.bBg8DoorOpenFlg)
		{
			AudioManager.instance._SE_Play("DoorClose", false);
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(67, "Common");
		}
	}

	public void tsuboClick()
	{
		this.gameManagerObj.baseTsuboClick();
	}

	private void doorBg9Click()
	{
		// Ignored while a zoom is open.
		if (this.gameManagerObj.bZoomFlg)
		{
			return;
		}
		this.gameManagerObj.baseDoorBg9Click();
	}

	private void windowClick(string actType)
	{
		this.gameManagerObj.baseWindowClick(actType);
	}

	private void zmSuisyaClick()
	{
		this.gameManagerObj.baseZmSuisyaClick();
	}

	private void zmSuisyaBoxClick()
	{
		this.gameManagerObj.baseZmSuisyaBoxClick();
	}

	public void allObjDestroy()
	{
	}

	public void homeMove()
	{
		// goSumiOnPaper is under the UI panel, so it is destroyed here before the manager leaves
		// the scene.
		if (this.goSumiOnPaper)
		{
			UnityEngine.Object.Destroy(this.goSumiOnPaper);
			this.goSumiOnPaper = null;
		}
		this.gameManagerObj.StartCoroutine("baseHomeMove");
	}

	public void roomSelectMove()
	{
		if (this.goSumiOnPaper)
		{
			UnityEngine.Object.Destroy(this.goSumiOnPaper);
			this.goSumiOnPaper = null;
		}
		this.gameManagerObj.StartCoroutine("baseRoomSelectMove");
	}
}
