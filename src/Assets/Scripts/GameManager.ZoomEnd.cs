/*
 * Tears down zoomed-in views and switches the footer between its normal layout and a zoom layout
 * that has only a cancel button. baseZoomEndClick first clears shared zoom state, then destroys
 * the objects that belong to the named zoom type, then unloads unused assets, and finally restores
 * the footer through setFotterButton. setFotterButtonForZoom is its counterpart: it hides the
 * normal footer buttons and loads the cancel button with the zoom type and item number. callZmBg
 * and callZmBgItem create two backgrounds lazily and keep only one of them visible.
 * baseZmObjAllNoneActive destroys every zoom object that exists, whatever its type.
 */
using UnityEngine;
using MyLibrary;

public partial class GameManager : MonoBehaviour
{
    private void setObjectForLockPanel()
    {

    }

    /// <summary>
    /// Runs in three stages: a generic reset (sound, zoom flag, footer sprites, dim layer, gallery
    /// item, item-choice slots, backgrounds), then a switch on zoomType that destroys only that
    /// view's objects, then asset unloading and footer restore. The generic stage runs whatever
    /// zoomType is given, so the shared state is reset even for a type with no case.
    /// </summary>
    public void baseZoomEndClick(string zoomType, int itemNo)
    {
        AudioManager.instance._SE_Play("Cancel");

        // Clearing this flag lets callMenu open the menu again, because callMenu returns early
        // while bZoomFlg is true.
        bZoomFlg = false;

		uisFooterBtnLeftImg.spriteName = "common_Left";
		uisFooterBtnRightImg.spriteName = "common_Right";

        goMenuBlack.SetActive(false);

        // A UnityEngine.Object tests false when it is null and also when it has been destroyed.
        // The field is set to null right after Destroy because Destroy only takes effect at the
        // end of the frame, so later checks in this frame see the object as gone.
        if(goGalleryZmItem)
		{
			Destroy(goGalleryZmItem);
			goGalleryZmItem = null;
		}

        // For each item slot whose choice flag is set and whose zoom object exists, the selection
        // highlight is removed, the flag is cleared and the zoom object is hidden, not destroyed.
        // Example: zoomType "Item3" with slot 3 chosen hides goZmItem3 here, and the switch below
        // then destroys it. A chosen slot 5 is only hidden and keeps its object.
        if(bItem1ChoiceFlg && goZmItem1)
        {
            baseItemChoiceOff(goItemChoiceBg, item1IconGbm);
            bItem1ChoiceFlg = false;
            goZmItem1.gameObject.SetActive(false);
			// Slots 1 to 6 also hide the speech object goSerif. Slots 7 to 9 below leave it as it
			// is.
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem2ChoiceFlg && goZmItem2)
        {
            baseItemChoiceOff(goItemChoiceBg, item2IconGbm);
            bItem2ChoiceFlg = false;
            goZmItem2.gameObject.SetActive(false);
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem3ChoiceFlg && goZmItem3)
        {
            baseItemChoiceOff(goItemChoiceBg, item3IconGbm);
            bItem3ChoiceFlg = false;
            goZmItem3.gameObject.SetActive(false);
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem4ChoiceFlg && goZmItem4)
        {
            baseItemChoiceOff(goItemChoiceBg, item4IconGbm);
            bItem4ChoiceFlg = false;
            goZmItem4.gameObject.SetActive(false);
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem5ChoiceFlg && goZmItem5)
        {
            baseItemChoiceOff(goItemChoiceBg, item5IconGbm);
            bItem5ChoiceFlg = false;
            goZmItem5.gameObject.SetActive(false);
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem6ChoiceFlg && goZmItem6)
        {
            baseItemChoiceOff(goItemChoiceBg, item6IconGbm);
            bItem6ChoiceFlg = false;
            goZmItem6.gameObject.SetActive(false);
			if(goSerif)
			{
				goSerif.SetActive(false);
			}
        }

        if(bItem7ChoiceFlg && goZmItem7)
        {
            baseItemChoiceOff(goItemChoiceBg, item7IconGbm);
            bItem7ChoiceFlg = false;
            goZmItem7.gameObject.SetActive(false);
        }

        if(bItem8ChoiceFlg && goZmItem8)
        {
            baseItemChoiceOff(goItemChoiceBg, item8IconGbm);
            bItem8ChoiceFlg = false;
            goZmItem8.gameObject.SetActive(false);
        }

        if(bItem9ChoiceFlg && goZmItem9)
        {
            baseItemChoiceOff(goItemChoiceBg, item9IconGbm);
            bItem9ChoiceFlg = false;
            goZmItem9.gameObject.SetActive(false);
        }

		// Both backgrounds are hidden, not destroyed, so the next callZmBg or callZmBgItem
		// reactivates the existing instance instead of creating a new one.
		if(goZoomBg)
		{
			goZoomBg.SetActive(false);
		}

		if(goZoomBgItem)
		{
			goZoomBgItem.SetActive(false);
		}

        // The switch matches exact, case-sensitive strings. A zoomType with no matching case
        // destroys nothing here, but the method still unloads assets and restores the footer.
        switch(zoomType)
        {
            // The nine item cases also call EndTalking. This closes talk opened with
            // GCtalkingframemanager, as zoomText does. The scene-object cases below do not call
            // it.
            case "Item1" :
				Destroy(goZmItem1);
                goZmItem1 = null;
				GCtalkingframemanager.EndTalking();
                break;
            
			case "Item2" :
				Destroy(goZmItem2);
                goZmItem2 = null;
				GCtalkingframemanager.EndTalking();
                break;

            case "Item3" :
				Destroy(goZmItem3);
                goZmItem3 = null;
				GCtalkingframemanager.EndTalking();
                break;

            case "Item4" :
				Destroy(goZmItem4);
                goZmItem4 = null;
				GCtalkingframemanager.EndTalking();
                break;

            case "Item5" :
                Destroy(goZmItem5);
                goZmItem5 = null;
                GCtalkingframemanager.EndTalking();
                break;

            case "Item6" :
                Destroy(goZmItem6);
                goZmItem6 = null;
                GCtalkingframemanager.EndTalking();
                break;

            case "Item7" :
                Destroy(goZmItem7);
                goZmItem7 = null;
                GCtalkingframemanager.EndTalking();
                break;

            case "Item8" :
                Destroy(goZmItem8);
                goZmItem8 = null;
                GCtalkingframemanager.EndTalking();
                break;
            
            case "Item9" :
                Destroy(goZmItem9);
                goZmItem9 = null;
                GCtalkingframemanager.EndTalking();
                break;

            case "GatePanel" :
                Destroy(goZmGatePanel);
                goZmGatePanel = null;
                break;

            case "Barrel" :
                Destroy(goZmBarrel);
                goZmBarrel = null;
                break;

            case "BarrelLock" :
                Destroy(goZmBarrelLock);
                goZmBarrelLock = null;
                break;

            case "Signboard" :
                Destroy(goZmSignboard);
                goZmSignboard = null;
                break;

            case "Kinomi" :
                Destroy(goZmKinomi);
                goZmKinomi = null;
                break;

            case "Stone" :
                Destroy(goZmStone);
                goZmStone = null;
                break;

            case "Kirikabu" :
                Destroy(goZmKirikabu);
                goZmKirikabu = null;
                break;

            case "Pot" :
                Destroy(goZmPot);
                goZmPot = null;
                break;

            case "Lump" :
                Destroy(goZmLump);
                goZmLump = null;
                break;

            // The extra objects that belong to a view are checked before Destroy, while the main
            // zoom object is destroyed without a check.
            case "ShelfUpper" :
                Destroy(goZmShelfUpper);
                goZmShelfUpper = null;

                if(goHarigane)
                {
                    Destroy(goHarigane);
                    goHarigane = null;
                }
                break;

            case "ShelfUnder" :
                Destroy(goZmShelfUnder);
                goZmShelfUnder = null;

                if(goZmDriver)
                {
                    Destroy(goZmDriver);
                    goZmDriver = null;
                }

                // goZmPullOutUnderCover is also destroyed by the PullOut case, so closing either
                // ShelfUnder or PullOut removes it.
                if(goZmPullOutUnderCover)
                {
                    Destroy(goZmPullOutUnderCover);
                    goZmPullOutUnderCover = null;
                }

                break;

            case "Post" :
                Destroy(goZmPost);
                goZmPost = null;
                
                if(goPostNob)
                {
                    Destroy(goPostNob);
                    goPostNob = null;
                }

                break;

            case "Planter" :
                Destroy(goZmPlanter);
                goZmPlanter = null;
                break;

            case "WallBg5" :
                Destroy(goZmWallBg5);
                goZmWallBg5 = null;
                break;

            case "BoxBg6" :
                Destroy(goZmBoxBg6);
                goZmBoxBg6 = null;
                
                if(goZmBoxBg6Open)
                {
                    Destroy(goZmBoxBg6Open);
                    goZmBoxBg6Open = null;
                }
                break;   

            case "PanelBg6" :
                Destroy(goZmPanelBg6);
                goZmPanelBg6 = null;

                if(goHandleOnPanel)
                {
                    Destroy(goHandleOnPanel);
                    goHandleOnPanel = null;
                }
                break;

            case "ShelfBg7" :
                Destroy(goZmShelfBg7);
                goZmShelfBg7 = null;
                
                if(goOilCover)
                {
                    Destroy(goOilCover);
                    goOilCover = null;
                }
                break;

            case "WallShelf" :
                Destroy(goZmWallShelf);
                goZmWallShelf = null;
                break;

            case "WallShelfLock" :
                Destroy(goZmWallShelfLock);
                goZmWallShelfLock = null;
                break;

            case "Paper" :
                Destroy(goZmPaper);
                goZmPaper = null;
                break;

            case "PullOut" :
                Destroy(goZmPullOut);
                goZmPullOut = null;

                if(goZmPullOutHarigane)
                {
                    Destroy(goZmPullOutHarigane);
                    goZmPullOutHarigane = null;
                }

                if(goZmPullOutUpperCover)
                {
                    Destroy(goZmPullOutUpperCover);
                    goZmPullOutUpperCover = null;
                }

                if(goZmPullOutUnderCover)
                {
                    Destroy(goZmPullOutUnderCover);
                    goZmPullOutUnderCover = null;
                }
                break;

            case "PullOutLock" :
                Destroy(goZmPullOutLock);
                goZmPullOutLock = null;
                break;

            case "DoorLockBg8" :
                Destroy(goZmDoorLockBg8);
                goZmDoorLockBg8 = null;
                break;

            case "Window" :
                Destroy(goZmWindow);
                goZmWindow = null;

                // goZmSuisya is destroyed without a check. The two box screws are destroyed only
                // inside the goZmSuisyaBox block, so they stay when the box field is already
                // empty.
                Destroy(goZmSuisya);
                goZmSuisya = null;

                if(goZmSuisyaBox)
                {
                    Destroy(goZmSuisyaBox);
                    goZmSuisyaBox = null;
                    Destroy(goZmSuisyaBoxScrew1);
                    goZmSuisyaBoxScrew1 = null;
                    Destroy(goZmSuisyaBoxScrew2);
                    goZmSuisyaBoxScrew2 = null;
                }

                // _SE_StopALL runs after the Cancel sound played at the top of the method, and
                // Cancel is played again right after it.
                AudioManager.instance._SE_StopALL();
                AudioManager.instance._SE_Play("Cancel");

                if(goOpenGlass)
                {
                    Destroy(goOpenGlass);
                    goOpenGlass = null;
                }

                break;

            case "Tsubo" :
                Destroy(goZmTsubo);
                goZmTsubo = null;
                break;

            case "Bg10Lamp" :
                Destroy(goZmBg10Lamp);
                goZmBg10Lamp = null;

                if(goZmLightingLamp)
                {
                    Destroy(goZmLightingLamp);
                    goZmLightingLamp = null;
                }
                break;

            case "Breaker" :
                Destroy(goZmBreaker);
                goZmBreaker = null;
                break;

            case "Bg10Bag" :
                Destroy(goZmBag);
                goZmBag = null;
                break;

            case "Bg10Shelf" :
                Destroy(goZmBg10Shelf);
                goZmBg10Shelf = null;

                if(goZmShelfScrew1)
                {
                    Destroy(goZmShelfScrew1);
                    goZmShelfScrew1 = null;
                }
                    
                if(goZmShelfScrew2)
                {
                    Destroy(goZmShelfScrew2);
                    goZmShelfScrew2 = null;
                }
                break;

            case "FirePlace" :
                Destroy(goZmFirePlace);
                goZmFirePlace = null;

				Destroy(goZmTakigi);
                goZmTakigi = null;

                // goGalleryItem is a different field from goGalleryZmItem, which is destroyed in
                // the generic stage for every zoom type.
                if(goGalleryItem)
                {
                    Destroy(goGalleryItem);
                    goGalleryItem = null;
                }
                break;
        }

        // Runs after all the Destroy calls so that assets used only by the closed view are no
        // longer referenced by these fields. The returned AsyncOperation is not waited on.
        Resources.UnloadUnusedAssets();

		// Must come last: it shows the footer and the left button again after the zoom layout set
		// by setFotterButtonForZoom.
		setFotterButton();
    }

    /// <summary>
    /// argumentArr[0] is parsed as the text index and argumentArr[1] is the file type. For example,
    /// {"12", "X"} calls StartTalkingSolo(12, "X"). A non-numeric first entry makes int.Parse throw
    /// FormatException, and fewer than two entries throw IndexOutOfRangeException.
    /// </summary>
    public void zoomText(string[] argumentArr)
    {
        int textIndex = int.Parse(argumentArr[0]);
        string fileType = argumentArr[1];

        GCtalkingframemanager.StartTalkingSolo(textIndex, fileType);
    }

    /// <summary>
    /// Creates the ZmBg prefab under goPanelZoom on first use and caches its UISprite in uisZoomBg.
    /// Later calls only reactivate it. After destroyZmBg has cleared goZoomBg, a fresh instance is
    /// created.
    /// </summary>
    public void callZmBg()
    {
		if(!goZoomBg)
		{
			goZoomBg = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Zoom/ZmBg", goPanelZoom.transform);
			uisZoomBg = goZoomBg.GetComponent<UISprite>();
		}
		else
		{
			goZoomBg.SetActive(true);
		}

		// Hiding the item background keeps only one of the two zoom backgrounds visible.
		// callZmBgItem does the reverse.
		if(goZoomBgItem)
		{
			goZoomBgItem.SetActive(false);
		}
    }
    
    /// <summary>
    /// Mirrors callZmBg for the ZmBgItem prefab, but does not cache a sprite component.
    /// </summary>
    public void callZmBgItem()
    {
		if(!goZoomBgItem)
		{
			goZoomBgItem = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Zoom/ZmBgItem", goPanelZoom.transform);
		}
		else
		{
			goZoomBgItem.SetActive(true);
		}

		if(goZoomBg)
		{
			goZoomBg.SetActive(false);
		}
    }

    /// <summary>
    /// Does nothing while bMoveOKFlg is false or a zoom is open (bZoomFlg). baseZoomEndClick clears
    /// bZoomFlg when a zoom ends.
    /// </summary>
    public void callMenu()
    {
        if(!bMoveOKFlg || bZoomFlg)
        {
            return;
        }

        AudioManager.instance._SE_Play("Button");

        // destroyMenu sets goMainMenu to null, so after it the next call creates a new menu. The
        // SetActive branch only runs when the menu object still exists.
        if(!goMainMenu)
        {
            goMainMenu = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/MenuPanel", goUIPanel.transform);  
        }
        else
        {
             goMainMenu.SetActive(true);     
        }

        // The footer is hidden while the menu is shown. destroyMenu shows it again.
        goFooter.SetActive(false);
    }

    public void destroyMenu()
    {
        // Setting the field to null makes the next callMenu create a new MenuPanel instance.
        Destroy(goMainMenu);
        goMainMenu = null;

        goFooter.SetActive(true);
    }

    public void destroyZmBg()
    {
        // goZmBgLoad is cleared together with goZoomBg. callZmBg creates a new background on its
        // next call because goZoomBg is now null.
        Destroy(goZoomBg);
        goZoomBg = null;
        goZmBgLoad = null;
    }

    /// <summary>
    /// Restores the normal footer: the cancel button is hidden, and the left button and, outside
    /// panel 16, the right button are shown. setFotterButtonActive then runs after these defaults
    /// are set.
    /// </summary>
    public void setFotterButton()
    {
        goFooter.SetActive(true);

        goCancelBtn.SetActive(false);
        goFooterBtnLeft.SetActive(true);

        // When panelViewNumber is 16, this method does not change the right button's state, so it
        // keeps whatever setFotterButtonForZoom or earlier code left.
        if(panelViewNumber != 16)  // 最後の部屋以外では右ボタンをオンにする
		{
			goFooterBtnRight.SetActive(true);
		}
        
        setFotterButtonActive();
    }

    /// <summary>
    /// Leaves the cancel button as the only active footer button; the left, right and center
    /// buttons are hidden.
    /// </summary>
    public void setFotterButtonForZoom(string zoomType, int itemNo)
    {
        goCancelBtn.SetActive(true);
        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);
        goFooterBtnCenter.SetActive(false);

        // The cancel button's stored function name and arguments are set here, so pressing it
        // hands this zoomType and itemNo to zoomEndClick.
        gbmCancelBtn.functionName = "zoomEndClick";
        gbmCancelBtn.strArgument = zoomType;
        gbmCancelBtn.intArgument = itemNo;
    }

	/// <summary>
	/// Despite the name, every zoom object that exists is destroyed and its field set to null, not
	/// just deactivated. Flags, backgrounds and the footer are left unchanged. goZmSuisyaBox, its
	/// screws and goGalleryItem are not touched here and are cleared only by the matching cases in
	/// baseZoomEndClick.
	/// </summary>
	public void baseZmObjAllNoneActive()
	{
        // All sound effects are stopped before anything is destroyed, so sound started by a zoom
        // view does not keep playing after its objects are gone.
        AudioManager.instance._SE_StopALL();
        // Zoomアイテムがあれば消す
        if(goGalleryZmItem)
        {
            Destroy(goGalleryZmItem);
            goGalleryZmItem = null;
        }

        // Each field is checked first because any view may not currently exist. A reference that
        // is already destroyed also tests false, so calling this method twice does no harm.
        if(goZmItem1)
        {
            Destroy(goZmItem1);
            goZmItem1 = null;
        }
        
        if(goZmItem2)
        {
            Destroy(goZmItem2);
            goZmItem2 = null;
        }
        
        if(goZmItem3)
        {
            Destroy(goZmItem3);
            goZmItem3 = null;
        }
        
        if(goZmItem4)
        {
            Destroy(goZmItem4);
            goZmItem4 = null;
        }
        
        if(goZmItem5)
        {
            Destroy(goZmItem5);
            goZmItem5 = null;
        }
        
        if(goZmItem6)
        {
            Destroy(goZmItem6);
            goZmItem6 = null;
        }
        
        if(goZmItem7)
        {
            Destroy(goZmItem7);
            goZmItem7 = null;
        }
        
        if(goZmItem8)
        {
            Destroy(goZmItem8);
            goZmItem8 = null;
        }
        
        if(goZmItem9)
        {
            Destroy(goZmItem9);
            goZmItem9 = null;
        }
        
        if(goZmGatePanel)
        {
            Destroy(goZmGatePanel);
            goZmGatePanel = null;
        }

        if(goZmBarrel)
        {
            Destroy(goZmBarrel);
            goZmBarrel = null;
        }

        if(goZmBarrelLock)
        {
            Destroy(goZmBarrelLock);
            goZmBarrelLock = null;
        }

        if(goZmSignboard)
        {
            Destroy(goZmSignboard);
            goZmSignboard = null;
        }

        if(goZmKinomi)
        {
            Destroy(goZmKinomi);
            goZmKinomi = null;
        }

        if(goZmPot)
        {
            Destroy(goZmPot);
            goZmPot = null;
        }

        if(goZmLump)
        {
            Destroy(goZmLump);
            goZmLump = null;
        }

        if(goZmShelfUpper)
        {
            Destroy(goZmShelfUpper);
            goZmShelfUpper = null;
        }

        if(goZmShelfUnder)
        {
            Destroy(goZmShelfUnder);
            goZmShelfUnder = null;
        }

        if(goHarigane)
        {
            Destroy(goHarigane);
            goHarigane = null;
        }

        if(goZmKirikabu)
        {
            Destroy(goZmKirikabu);
            goZmKirikabu = null;
        }

        if(goZmDriver)
        {
            Destroy(goZmDriver);
            goZmDriver = null;
        }

        if(goZmPost)
        {
            Destroy(goZmPost);
            goZmPost = null;
        }
        
        if(goPostNob)
        {
            Destroy(goPostNob);
            goPostNob = null;
        }

        if(goZmPlanter)
        {
            Destroy(goZmPlanter);
            goZmPlanter = null;
        }

        if(goZmWallBg5)
        {
            Destroy(goZmWallBg5);
            goZmWallBg5 = null;
        }

        if(goZmPanelBg6)
        {
            Destroy(goZmPanelBg6);
            goZmPanelBg6 = null;
        }
        
        if(goZmBoxBg6)
        {
            Destroy(goZmBoxBg6);
            goZmBoxBg6 = null;
        }
        
        if(goZmBoxBg6Open)
        {
            Destroy(goZmBoxBg6Open);
            goZmBoxBg6Open = null;
        }
        
        if(goHandleOnPanel)
        {
            Destroy(goHandleOnPanel);
            goHandleOnPanel = null;
        }

        if(goZmShelfBg7)
        {
            Destroy(goZmShelfBg7);
            goZmShelfBg7 = null;
        }

        if(goZmWallShelfLock)
        {
            Destroy(goZmWallShelfLock);
            goZmWallShelfLock = null;
        }

        if(goZmPaper)
        {
            Destroy(goZmPaper);
            goZmPaper = null;
        }

        if(goZmWallShelf)
        {
            Destroy(goZmWallShelf);
            goZmWallShelf = null;
        }

        if(goZmPullOut)
        {
            Destroy(goZmPullOut);
            goZmPullOut = null;
        }

        if(goZmPullOutLock)
        {
            Destroy(goZmPullOutLock);
            goZmPullOutLock = null;
        }

        if(goZmDoorLockBg8)
        {
            Destroy(goZmDoorLockBg8);
            goZmDoorLockBg8 = null;
        }

        if(goZmWindow)
        {
            Destroy(goZmWindow);
            goZmWindow = null;
        }

        if(goZmTsubo)
        {
            Destroy(goZmTsubo);
            goZmTsubo = null;
        }

        if(goZmPullOutHarigane)
        {
            Destroy(goZmPullOutHarigane);
            goZmPullOutHarigane = null;
        }

        if(goZmPullOutUnderCover)
        {
            Destroy(goZmPullOutUnderCover);
            goZmPullOutUnderCover = null;
        }

        if(goZmPullOutUpperCover)
        {
            Destroy(goZmPullOutUpperCover);
            goZmPullOutUpperCover = null;
        }
        
        if(goOilCover)
        {
            Destroy(goOilCover);
            goOilCover = null;
        }

        if(goZmBg10Lamp)
        {
            Destroy(goZmBg10Lamp);
            goZmBg10Lamp = null;
        }

        if(goZmLightingLamp)
        {
            Destroy(goZmLightingLamp);
            goZmLightingLamp = null;
        }

        if(goZmBreaker)
        {
            Destroy(goZmBreaker);
            goZmBreaker = null;
        }

        if(goZmBg10Shelf)
        {
            Destroy(goZmBg10Shelf);
            goZmBg10Shelf = null;
        }

        if(goZmBag)
        {
            Destroy(goZmBag);
            goZmBag = null;
        }

        if(goZmShelfScrew1)
        {
            Destroy(goZmShelfScrew1);
            goZmShelfScrew1 = null;
        }
        
        if(goZmShelfScrew2)
        {
            Destroy(goZmShelfScrew2);
            goZmShelfScrew2 = null;
        }

        if(goZmSuisya)
        {
            Destroy(goZmSuisya);
            goZmSuisya = null;
        }

        if(goZmFirePlace)
        {
            Destroy(goZmFirePlace);
            goZmFirePlace = null;
        }

        if(goZmTakigi)
        {
            Destroy(goZmTakigi);
            goZmTakigi = null;
        }

        if(goZmStone)
        {
            Destroy(goZmStone);
            goZmStone = null;
        }

        if(goOpenGlass)
        {
            Destroy(goOpenGlass);
            goOpenGlass = null;
        }
	}
}
