/*
 * Handles the click responses for one set of puzzle-room objects: openable covers, shelves and
 * drawers, the window and its water wheel, the breaker, the number and letter combination wheels,
 * the gallery-card pickup popup, scene exits and a white flash effect. Most handlers follow the
 * same pattern. A gate flag decides whether the object is still locked, which plays a refusal
 * sound and a numbered "Common" talk line and returns. Otherwise an "Open" or "Close" action swaps
 * a sprite, creates or destroys a prefab under goPanelZoom, and writes the opposite action into
 * the object's button argument. Persistent state lives in GameManager fields and in PlayerPrefs
 * gallery keys, and the coroutine methods here only run when started as coroutines.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour {

    public void baseShelfBg7Click(string actType)
    {
        if (!bShelfBg7OpenFlg)
        {
            AudioManager.instance._SE_Play("ShelfClose", false);
            GCtalkingframemanager.StartTalkingSolo(57, "Common");
            return;
        }
        AudioManager.instance._SE_Play("ShelfOpen", false);
        if (actType == "Close")
        {
            uisZmShelfCover.spriteName = "bg7_ZmShelf2_Close";
            gbmZmShelfCover.strArgument = "Open";

            // Removes the oil cover overlay along with the shelf, and hides the oil can's collider
            // so the can cannot be clicked behind a closed shelf.
            Destroy(goOilCover);
            goOilCover = null;

            goOilCanCollider.SetActive(false);
        }
        else if (actType == "Open")
        {
            uisZmShelfCover.spriteName = "bg7_ZmShelf2_Open";
            gbmZmShelfCover.strArgument = "Close";

            // The oil cover is only recreated while the oil can has not been opened yet, so an
            // opened can stays uncovered on later visits.
            if (!bOilCanOpenFlg)
            {
                goOilCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/OilCover", goPanelZoom.transform);
            }
            // The Open branch disables the cover's collider and the Close branch does not enable
            // it again.
            bcZmShelfCover.enabled = false;
            goOilCanCollider.SetActive(true);
        }
    }

    public void baseOilCoverClick()
    {
        AudioManager.instance._SE_Play("Button", false);
        GCtalkingframemanager.StartTalkingSolo(59, "Common");
    }

    public void baseOilCanClick()
    {
        AudioManager.instance._SE_Play("Button", false);
        GCtalkingframemanager.StartTalkingSolo(61, "Common");
    }

    /// <summary>
    /// Opens or closes the wall panel that hides the four-digit lock. While the panel is closed,
    /// the digit wheels are shown; while it is open, they are hidden and bSuisyaPanelOpenFlg is
    /// true. Nothing happens except talk 50 until bSuisyaOpenFlg is set.
    /// </summary>
    public void basePanelBg6LockClick(string actType)
    {
        if (!bSuisyaOpenFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(50, "Common");
            AudioManager.instance._SE_Play("ShelfClose", false);
            return;
        }
        AudioManager.instance._SE_Play("ShelfOpen", false);
        if (actType == "Close")
        {
            uisZmPanelBg6Cover.spriteName = "bg6_ZmWallClose";
            gbmZmPanelBg6Cover.strArgument = "Open";

            goZmLockNum1.SetActive(true);
            goZmLockNum2.SetActive(true);
            goZmLockNum3.SetActive(true);
            goZmLockNum4.SetActive(true);

            bSuisyaPanelOpenFlg = false;

            // The Unity bool test is false both for null and for an already destroyed object, so
            // closing twice in a row does not call Destroy again.
            if(goHandleOnPanel){
                Destroy(goHandleOnPanel);
                goHandleOnPanel = null;
            }
        }
        else if (actType == "Open")
        {
            uisZmPanelBg6Cover.spriteName = "bg6_ZmWallOpen";
            gbmZmPanelBg6Cover.strArgument = "Close";

            goZmLockNum1.SetActive(false);
            goZmLockNum2.SetActive(false);
            goZmLockNum3.SetActive(false);
            goZmLockNum4.SetActive(false);

            bSuisyaPanelOpenFlg = true;

            // The handle prefab only exists once the handle has been placed (bHandleSetFlg), and
            // it is placed 65 units below the zoom panel's origin.
            if (bHandleSetFlg)
            {
                goHandleOnPanel = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/HandleOnPanel", goPanelZoom.transform, new Vector3(1, 1, 1), new Vector3(0, -65, 0));
            }

            // Spinning must come after the instantiation above so that iTween targets the new
            // handle. It turns to z = -720 (two full turns) in 3 s, linear, looping.
            if (bSuiyaMoveFlg)
            {
                iTween.RotateTo(goHandleOnPanel, iTween.Hash("z", -720f, "time", 3f, "looptype", iTween.LoopType.loop, "isLocal", true, "easeType", "linear"));
            }
        }
    }

    /// <summary>
    /// Opens or closes the upper pull-out drawer by creating or destroying its cover prefab at (0,
    /// -24). It stays locked with talk 65 until bPullOutHariganeFlg is set.
    /// </summary>
    public void basePullOutUpperClick(string actType)
    {
        if (!bPullOutHariganeFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(65, "Common");
            AudioManager.instance._SE_Play("ShelfClose", false);
            return;
        }
        AudioManager.instance._SE_Play("ShelfOpen2", false);
        if (actType == "Close")
        {
            Destroy(goZmPullOutUpperCover);
            goZmPullOutUpperCover = null;
        }
        else if (actType == "Open")
        {
            // Each Open stores a new instance in goZmPullOutUpperCover, and the Close branch
            // destroys whatever that field holds.
            goZmPullOutUpperCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOutUpperCover", goPanelZoom.transform, new Vector3(1, 1, 1), new Vector3(0f, -24f, 0f));
        }
    }

    /// <summary>
    /// Opens or closes one of the two wall shelf doors. A clickPlace of 1 is the right door, which
    /// has no lock. Any other value is the left door, which needs bWallShelfLeftFlg and otherwise
    /// gives talk 24. Both directions play the "ShelfOpen" sound.
    /// </summary>
    public void baseWallShelfClick(string actType, int clickPlace)
    {
        if (actType == "Close")
        {
            if (clickPlace == 1)
            {
                // After the door is closed, its button argument becomes "Open", so the stored
                // argument always names the action that was not just performed.
                uisZmWallShelfCoverRight.spriteName = "bg7_ZmShelf1_RightClose";
                gbmZmWallShelfCoverRight.strArgument = "Open";
                AudioManager.instance._SE_Play("ShelfOpen", false);
            }
            else
            {
                if (bWallShelfLeftFlg)
                {
                    uisZmWallShelfCoverLeft.spriteName = "bg7_ZmShelf1_LeftClose";
                    gbmZmWallShelfCoverLeft.strArgument = "Open";
                    AudioManager.instance._SE_Play("ShelfOpen", false);
                }
                else
                {
                    // The left door is locked here, so the sprite and the argument are left
                    // untouched.
                    AudioManager.instance._SE_Play("ShelfClose", false);

                    GCtalkingframemanager.StartTalkingSolo(24, "Common");

                    return;
                }

            }
        }
        else if (actType == "Open")
        {
            if (clickPlace == 1)
            {
                uisZmWallShelfCoverRight.spriteName = "bg7_ZmShelf1_RightOpen";
                gbmZmWallShelfCoverRight.strArgument = "Close";
                AudioManager.instance._SE_Play("ShelfOpen", false);
            }
            else
            {
                if (bWallShelfLeftFlg)
                {
                    uisZmWallShelfCoverLeft.spriteName = "bg7_ZmShelf1_LeftOpen";
                    gbmZmWallShelfCoverLeft.strArgument = "Close";
                    AudioManager.instance._SE_Play("ShelfOpen", false);
                }
                else
                {
                    AudioManager.instance._SE_Play("ShelfClose", false);

                    GCtalkingframemanager.StartTalkingSolo(24, "Common");

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as the upper drawer, gated on bPullOutLockOpenFlg with talk 67. The cover
    /// prefab is placed at (0, -32).
    /// </summary>
    public void basePullOutUnderClick(string actType)
    {
        if (!bPullOutLockOpenFlg)
        {
            AudioManager.instance._SE_Play("ShelfClose", false);
            GCtalkingframemanager.StartTalkingSolo(67, "Common");
            return;
        }

        AudioManager.instance._SE_Play("ShelfOpen2", false);
        if (actType == "Close")
        {
            Destroy(goZmPullOutUnderCover);
            goZmPullOutUnderCover = null;
        }
        else if (actType == "Open")
        {
            goZmPullOutUnderCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPullOutUnderCover", goPanelZoom.transform, new Vector3(1, 1, 1), new Vector3(0, -32, 0));
        }
    }

    /// <summary>
    /// The click sound always plays. Talk 74 is shown only until bTsuboCleanFlg becomes true, and
    /// after that the click is silent apart from the sound.
    /// </summary>
    public void baseTsuboClick()
    {
        AudioManager.instance._SE_Play("Button", false);
        if (bTsuboCleanFlg)
        {
            return;
        }
        else
        {
            GCtalkingframemanager.StartTalkingSolo(74, "Common");
        }
    }

    /// <summary>
    /// This door never opens from this handler; it always plays the closed-door sound and talk 68.
    /// </summary>
    public void baseDoorBg9Click()
    {
        AudioManager.instance._SE_Play("DoorClose", false);

        GCtalkingframemanager.StartTalkingSolo(68, "Common");
    }

    /// <summary>
    /// Opens or closes the zoomed window. Opening builds the water wheel scene, and closing tears
    /// all of it down again. The window collider is disabled while open and re-enabled on Close.
    /// </summary>
    public void baseWindowClick(string actType)
    {
        if (actType == "Close")
        {
            // The open-glass overlay is optional here, but the closed glass is always shown again
            // so the window looks shut.
            if (goOpenGlass)
            {
                Destroy(goOpenGlass);
                goOpenGlass = null;
            }

            goZmWindowGlass.SetActive(true);
            
            // The box, screws and gallery card are created under goZmSuisya, so destroying the
            // wheel destroys them as well. The separate checks below also clear the fields.
            Destroy(goZmSuisya);
            goZmSuisya = null;

            if (goZmSuisyaBox)
            {
                Destroy(goZmSuisyaBox);
                goZmSuisyaBox = null;
            }

            if (goZmSuisyaBoxScrew1)
            {
                Destroy(goZmSuisyaBoxScrew1);
                goZmSuisyaBoxScrew1 = null;
            }

            if (goZmSuisyaBoxScrew2)
            {
                Destroy(goZmSuisyaBoxScrew2);
                goZmSuisyaBoxScrew2 = null;
            }

            // Stops every sound effect, which ends the looping "Water" and "Suisya" sounds started
            // by the Open branch.
            AudioManager.instance._SE_StopALL(false);

            bcZmWindow.enabled = true;
        }
        else if (actType == "Open")
        {
            AudioManager.instance._SE_Play("ShelfOpen", false);

            // The wheel is spawned at (144, -300) on the zoom panel, and the static closed glass
            // is hidden behind the open-glass overlay.
            goZmSuisya = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmSuisya", goPanelZoom.transform, new Vector3(1, 1, 1), new Vector3(144, -300, 0));
            goZmWindowGlass.SetActive(false);
            goOpenGlass = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/OpenGlass", goPanelZoom.transform);

            // While the wheel still runs, the loop sounds start and the wheel turns to z = 1080
            // (three turns) every 20 s, about 54 degrees per second. The box, screws and card are
            // attached to it.
            if (!bSuisyaStopFlg)
            {
                AudioManager.instance._SE_Play("Water", true);
                AudioManager.instance._SE_Play("Suisya", true);
                iTween.RotateTo(goZmSuisya, iTween.Hash("z", 1080, "time", 20f, "looptype", iTween.LoopType.loop, "isLocal", true, "easeType", "linear"));

                // The box is only built until it has been collected. It is passed goZmSuisya as
                // parent with unit scale and offset (96, -248).
                if (!bSuisyaBoxGetFlg)
                {
                    goZmSuisyaBox = GameObject.Instantiate(Resources.Load("Prefabs/GameSecne/View9/ZmSuisyaBox")) as GameObject;
                    MyLibrary.MyMethod.setParrent(ref goZmSuisyaBox, ref goZmSuisya, new Vector3(1, 1, 1), new Vector3(96f, -248f, 0f), "None");

                    // With both screws removed, the box is shown with its open sprite instead of
                    // the closed one.
                    if (bSuisyaBoxScrew1OffFlg && bSuisyaBoxScrew2OffFlg)
                    {
                        uisZmSuisyaBox = (UISprite)goZmSuisyaBox.GetComponent("UISprite");
                        uisZmSuisyaBox.spriteName = "bg9_ZmWindow_Open";
                    }
                }

                // Each screw prefab appears only while its own removed-flag is false, so the two
                // screws are tracked on their own.
                if (!bSuisyaBoxScrew1OffFlg)
                {
                    goZmSuisyaBoxScrew1 = GameObject.Instantiate(Resources.Load("Prefabs/GameSecne/View9/ZmSuisyaBoxScrew1")) as GameObject;
                    MyLibrary.MyMethod.setParrent(ref goZmSuisyaBoxScrew1, ref goZmSuisya, new Vector3(1, 1, 1), new Vector3(129f, -237f, 0f), "None");
                }
                if (!bSuisyaBoxScrew2OffFlg)
                {
                    goZmSuisyaBoxScrew2 = GameObject.Instantiate(Resources.Load("Prefabs/GameSecne/View9/ZmSuisyaBoxScrew2")) as GameObject;
                    MyLibrary.MyMethod.setParrent(ref goZmSuisyaBoxScrew2, ref goZmSuisya, new Vector3(1, 1, 1), new Vector3(68, -263, 0), "None");
                }

                // The gallery key name is "iGalleryNo" plus the two-digit number. Card 4 uses
                // "iGalleryNo04", the same key that galleryGet sets to 1, so a collected card no
                // longer spawns.
                if (PlayerPrefs.GetInt("iGalleryNo04") == 0)
                {
                    goGalleryZmItem = GameObject.Instantiate(Resources.Load("Prefabs/GameSecne/GalleryObj/Gallery4")) as GameObject;
                    MyLibrary.MyMethod.setParrent(ref goGalleryZmItem, ref goZmSuisya, new Vector3(1, 1, 1), new Vector3(-129f, 162f, 0f), "None");
                }
            }

            // The existing "Water" sound is stopped and destroyed before it is replayed at volume
            // 1 and looped, so only one water loop remains audible.
            if (bSuisyaWaterFlg)
            {
                AudioManager.instance._SE_Stop(new string[] { "Water" });
                AudioManager.instance._SE_Destroy(new string[] { "Water" });
                AudioManager.instance._SE_PlayVolume("Water", 1f, true);
            }

            bcZmWindow.enabled = false;
        }
    }

    /// <summary>
    /// The wheel itself only gives talk 71.
    /// </summary>
    public void baseZmSuisyaClick()
    {
        AudioManager.instance._SE_Play("Button", false);
        GCtalkingframemanager.StartTalkingSolo(71, "Common");
    }

    /// <summary>
    /// The box gives talk 72 while the wheel still turns and talk 73 once bSuisyaStopFlg is set.
    /// </summary>
    public void baseZmSuisyaBoxClick()
    {
        AudioManager.instance._SE_Play("Button", false);

        if (!bSuisyaStopFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(72, "Common");
        }
        else
        {
            GCtalkingframemanager.StartTalkingSolo(73, "Common");
        }
    }

    /// <summary>
    /// Talk 75 is shown while the lamp is off and talk 76 once bLampBg10OnFlg is true.
    /// </summary>
    public void baseLampBg10Click()
    {
        AudioManager.instance._SE_Play("Button", false);

        if (!bLampBg10OnFlg)
        {
            GCtalkingframemanager.StartTalkingSolo(75, "Common");
        }
        else
        {
            GCtalkingframemanager.StartTalkingSolo(76, "Common");
        }
    }

    /// <summary>
    /// The breaker cover has no lock. Opening shows its four switch bars and closing hides them,
    /// and the button argument is flipped each time.
    /// </summary>
    public void baseBreakerClick(string actType)
    {
        AudioManager.instance._SE_Play("ShelfOpen", false);
        if (actType == "Close")
        {
            uisZmBreakerCover.spriteName = "bg10_ZmWallClose";
            gbmZmBreakerCover.strArgument = "Open";
            goZmBreakerBar1.SetActive(false);
            goZmBreakerBar2.SetActive(false);
            goZmBreakerBar3.SetActive(false);
            goZmBreakerBar4.SetActive(false);
        }
        else if (actType == "Open")
        {
            uisZmBreakerCover.spriteName = "bg10_ZmWallOpen";
            gbmZmBreakerCover.strArgument = "Close";
            goZmBreakerBar1.SetActive(true);
            goZmBreakerBar2.SetActive(true);
            goZmBreakerBar3.SetActive(true);
            goZmBreakerBar4.SetActive(true);
        }
    }

    /// <summary>
    /// The fireplace always answers with the button sound and talk 81.
    /// </summary>
    public void baseFirePlaceClick()
    {
        AudioManager.instance._SE_Play("Button", false);
        GCtalkingframemanager.StartTalkingSolo(81, "Common");
    }

    /// <summary>
    /// Advances one wheel of the five-wheel numeric lock. argumentArr[0] is the wheel number (1–5)
    /// and argumentArr[1] is the button phase. Only "down" changes a wheel, and wheel numbers
    /// outside 1–5 change nothing. The sound plays before any check. int.Parse throws if the first
    /// element is not an integer.
    /// </summary>
    public void baseInputLockPanel(string[] argumentArr, string strLockWord, string ImgTopName)
    {
        AudioManager.instance._SE_Play("SafeButton", false);
        int iMaxCursol = 9;

        int iNum = int.Parse(argumentArr[0]);
        string stBtn = argumentArr[1];

        if (stBtn == "down")
        {

            switch (iNum)
            {
                case 1:
                    // Values cycle from 0 through iMaxCursol: at 9, the increment gives 10, which
                    // wraps to 0. The sprite name is ImgTopName followed by the digit, so a prefix
                    // "P" with value 3 gives "P3".
                    iLockNumber1++;
                    if (iLockNumber1 > iMaxCursol)
                    {
                        iLockNumber1 = 0;
                    }
                    uisZmLockNum1.spriteName = ImgTopName + iLockNumber1.ToString();

                    break;

                case 2:
                    iLockNumber2++;
                    if (iLockNumber2 > iMaxCursol)
                    {
                        iLockNumber2 = 0;
                    }
                    uisZmLockNum2.spriteName = ImgTopName + iLockNumber2.ToString();

                    break;

                case 3:
                    iLockNumber3++;
                    if (iLockNumber3 > iMaxCursol)
                    {
                        iLockNumber3 = 0;
                    }
                    uisZmLockNum3.spriteName = ImgTopName + iLockNumber3.ToString();
                    
                    break;

                case 4:
                    iLockNumber4++;
                    if (iLockNumber4 > iMaxCursol)
                    {
                        iLockNumber4 = 0;
                    }
                    uisZmLockNum4.spriteName = ImgTopName + iLockNumber4.ToString();
                    
                    break;

                case 5:
                    iLockNumber5++;
                    if (iLockNumber5 > iMaxCursol)
                    {
                        iLockNumber5 = 0;
                    }
                    uisZmLockNum5.spriteName = ImgTopName + iLockNumber5.ToString();
                    
                    break;
            }
        }
    }

    /// <summary>
    /// Letter lock with four wheels. Once bAlphabetLockOpenFlg is set, clicks are ignored before
    /// any sound plays. Each wheel runs through indices 0–14, which are 15 positions.
    /// </summary>
    public void baseInputLockPanelAlphabet(string[] argumentArr, string strLockWord, string ImgTopName)
    {
        if (bAlphabetLockOpenFlg)
        {
            return;
        }

        AudioManager.instance._SE_Play("SafeButton", false);
        int iMaxCursol = 14;

        int iNum = int.Parse(argumentArr[0]);
        string stBtn = argumentArr[1];

        if (stBtn == "down")
        {

            switch (iNum)
            {
                case 1:
                    iLockNumberAlphabet1++;
                    if (iLockNumberAlphabet1 > iMaxCursol)
                    {
                        iLockNumberAlphabet1 = 0;
                    }
                    // The sprite name suffix is the single character at the wheel's index in
                    // allAlphabet, so allAlphabet needs at least 15 characters. Index 0 uses the
                    // first character.
                    uisZmWallShelfLockButton1.spriteName = ImgTopName + allAlphabet.Substring(iLockNumberAlphabet1, 1);

                    break;

                case 2:
                    iLockNumberAlphabet2++;
                    if (iLockNumberAlphabet2 > iMaxCursol)
                    {
                        iLockNumberAlphabet2 = 0;
                    }
                    uisZmWallShelfLockButton2.spriteName = ImgTopName + allAlphabet.Substring(iLockNumberAlphabet2, 1);

                    break;

                case 3:
                    iLockNumberAlphabet3++;
                    if (iLockNumberAlphabet3 > iMaxCursol)
                    {
                        iLockNumberAlphabet3 = 0;
                    }
                    uisZmWallShelfLockButton3.spriteName = ImgTopName + allAlphabet.Substring(iLockNumberAlphabet3, 1);

                    break;

                case 4:
                    iLockNumberAlphabet4++;
                    if (iLockNumberAlphabet4 > iMaxCursol)
                    {
                        iLockNumberAlphabet4 = 0;
                    }
                    uisZmWallShelfLockButton4.spriteName = ImgTopName + allAlphabet.Substring(iLockNumberAlphabet4, 1);

                    break;
            }
        }
    }

    /// <summary>
    /// Three-wheel numeric door lock, digits 0–9 with the same wrap as above. When
    /// challengeStageNum is 6 or more, input is refused silently before the sound.
    /// </summary>
    public void baseInputLockDoorPanel(string[] argumentArr, string strLockWord, string ImgTopName)
    {
        if (GameinfoScript.challengeStageNum >= 6)
        {
            return;
        }

        AudioManager.instance._SE_Play("SafeButton", false);
        int iMaxCursol = 9;

        int iNum = int.Parse(argumentArr[0]);
        string stBtn = argumentArr[1];

        if (stBtn == "down")
        {
            switch (iNum)
            {
                case 1:
                    iDoorLockNumber1++;
                    if (iDoorLockNumber1 > iMaxCursol)
                    {
                        iDoorLockNumber1 = 0;
                    }
                    uisZmDoorLockBg8Button1.spriteName = ImgTopName + iDoorLockNumber1.ToString();

                    break;

                case 2:
                    iDoorLockNumber2++;
                    if (iDoorLockNumber2 > iMaxCursol)
                    {
                        iDoorLockNumber2 = 0;
                    }
                    uisZmDoorLockBg8Button2.spriteName = ImgTopName + iDoorLockNumber2.ToString();

                    break;

                case 3:
                    iDoorLockNumber3++;
                    if (iDoorLockNumber3 > iMaxCursol)
                    {
                        iDoorLockNumber3 = 0;
                    }
                    uisZmDoorLockBg8Button3.spriteName = ImgTopName + iDoorLockNumber3.ToString();

                    break;
            }
        }
    }

    /// <summary>
    /// Shows the popup for a found gallery card. argumentArr[0] is the card number and
    /// argumentArr[1] is the view ("Nomal" or "Zoom") that galleryGet uses to decide which scene
    /// item to remove. The popup's children "Button", "Img" and "Message" must exist. A missing
    /// child makes FindChild return null, and the .gameObject access then throws.
    /// </summary>
    public void galleryZm(string[] argumentArr)
    {


        int galleryNo = int.Parse(argumentArr[0]);
        string view = argumentArr[1];

        AudioManager.instance._SE_Play("ItemGet", false );

        goGalleryGet = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/GalleryGet", goUIPanel.transform);
        goGalleryGetButton = goGalleryGet.transform.FindChild("Button").gameObject;
        gbmGalleryGetButton = (GameButtonManager)goGalleryGetButton.GetComponent("GameButtonManager");

        gbmGalleryGetButton.intArgument = galleryNo;

        goGalleryGetImg = goGalleryGet.transform.FindChild("Img").gameObject;
        uisGalleryGetImg = (UISprite)goGalleryGetImg.GetComponent("UISprite");
        // The sprite names come from getCardName. Card 5, for example, gives "GalleryHunter" here
        // and "GalleryGetText_Hunter" for the message below.
        uisGalleryGetImg.spriteName = "Gallery" + getCardName(galleryNo);

        gbmGalleryGetImg = (GameButtonManager)goGalleryGetImg.GetComponent("GameButtonManager");
        // The image is set up as a button that calls galleryGet with the card number and view, and
        // its collider is enabled so it can receive that click.
        gbmGalleryGetImg.functionName = "galleryGet";
        gbmGalleryGetImg.intArgument = galleryNo;
        gbmGalleryGetImg.strArgument = view;
        bcGalleryGetImg = (BoxCollider)goGalleryGetImg.GetComponent("BoxCollider");
        bcGalleryGetImg.enabled = true;

        goGalleryGetText = goGalleryGet.transform.FindChild("Message").gameObject;
        uisGalleryGetText = (UISprite)goGalleryGetText.GetComponent("UISprite");
        uisGalleryGetText.spriteName = "GalleryGetText_" + getCardName(galleryNo);
    }

    /// <summary>
    /// Maps card numbers 1–6 to the name fragment used in sprite names. Any other number leaves
    /// strRet at its initial value.
    /// </summary>
    private string getCardName(int galleryNo)
    {
        string strRet = string.Empty;

        switch (galleryNo)
        {
            case 1:
                strRet = "Rabbit";
                break;
            
            case 2:
                strRet = "Risu";
                break;

            case 3:
                strRet = "Risu2";
                break;

            case 4:
                strRet = "Risu3";
                break;
            
            case 5:
                strRet = "Hunter";
                break;

            case 6:
                strRet = "Wolf";
                break;
        }

        return strRet;
    }

    /// <summary>
    /// Collects the card. It removes the scene item that showed the card, closes the popup, and
    /// records the card in PlayerPrefs under "iGalleryNo" plus the two-digit number. Card 4 becomes
    /// "iGalleryNo04" = 1.
    /// </summary>
    public void galleryGet(string[] argumentArr)
    {
        int galleryNo = int.Parse(argumentArr[0]);
        string view = argumentArr[1];

        AudioManager.instance._SE_Play("Card", false);


        // The view string picks which field is cleared: "Nomal" for the normal scene item and
        // "Zoom" for the zoomed one. Any other value leaves both items in place but still records
        // the card.
        if (goGalleryItem && view == "Nomal")
        {
            Destroy(goGalleryItem);
            goGalleryItem = null;
        }
        else if (goGalleryZmItem && view == "Zoom")
        {
            Destroy(goGalleryZmItem);
            goGalleryZmItem = null;
        }

        Destroy(goGalleryGet);
        goGalleryGet = null;
        PlayerPrefs.SetInt("iGalleryNo" + galleryNo.ToString("00"), 1);
    }

    /// <summary>
    /// Closes the card popup without recording anything and then unloads assets that are no longer
    /// referenced.
    /// </summary>
    public void delGalleryGetObj()
    {
        Destroy(goGalleryGet);
        goGalleryGet = null;
        Resources.UnloadUnusedAssets();
        return;
    }

    /// <summary>
    /// Coroutine that returns to the title scene. It does nothing while a zoom is open, a talk
    /// frame is active, or bMoveOKFlg is false (changeLockPanel clears that flag during its flash).
    /// Otherwise it fades to black for 1 s, stops all audio, destroys the room's objects, unloads
    /// unused assets, waits 0.5 s and loads "TopScene".
    /// </summary>
    public IEnumerator baseHomeMove()
    {
        if (bZoomFlg )
        {
            yield break;
        }

        if( GCtalkingframemanager.SetGetTalkFlg )
        {
            yield break;
        }

        if (!bMoveOKFlg)
        {
            yield break;
        }

        AudioManager.instance._SE_Play("Button", false);

        GameObject goBlackOut;
        goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/BlackOut", goUIPanel.transform);
        
        yield return new WaitForSeconds(1f);

        AudioManager.instance._SE_DestroyALL(false);
        AudioManager.instance._BGM_DestroyALL(false);

        // The blackout is scheduled for destruction 0.6 s later. The local variable is cleared
        // right away, but the overlay itself stays on screen until then.
        Destroy(goBlackOut, 0.6f);
        goBlackOut = null;
        
        Destroy(goMainMenu);
        goMainMenu = null;

        Destroy(goPanelView1);
        goPanelView1 = null;

        if (goBg)
        {
            Destroy(goBg);
            goBg = null;
        }

        if (goZoomBg)
        {
            Destroy(goZoomBg);
            goZoomBg = null;
        }

        if (goZoomBgItem)
        {
            Destroy(goZoomBgItem);
            goZoomBgItem = null;
        }

        if (goFrame)
        {
            Destroy(goFrame);
            goFrame = null;
        }

        if (goGalleryItem)
        {
            Destroy(goGalleryItem);
            goGalleryItem = null;
        }

        // Item icons and the per-view objects are torn down before Resources.UnloadUnusedAssets,
        // so their assets are no longer referenced when the unload runs.
        delIcon();

        view1CommonObjDestroy();
        view2CommonObjDestroy();
        view3CommonObjDestroy();
        view4CommonObjDestroy();
        view5CommonObjDestroy();
        view6CommonObjDestroy();
        view7CommonObjDestroy();
        view8CommonObjDestroy();
        view10CommonObjDestroy();

        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("TopScene");
    }

    /// <summary>
    /// Coroutine that leaves for "RoomSelectScene" with the same fade and teardown as baseHomeMove.
    /// It has none of the zoom, talk or bMoveOKFlg guards, and it calls the view cleanup for views
    /// 1–7 and 10.
    /// </summary>
    public IEnumerator baseRoomSelectMove()
    {
        AudioManager.instance._SE_Play("Button", false);

        GameObject goBlackOut;
        goBlackOut = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/BlackOut", goUIPanel.transform);

        yield return new WaitForSeconds(1f);

        AudioManager.instance._SE_DestroyALL(false);
        AudioManager.instance._BGM_DestroyALL(false);

        Destroy(goBlackOut, 0.6f);
        goBlackOut = null;

        Destroy(goMainMenu);
        goMainMenu = null;

        Destroy(goPanelView1);
        goPanelView1 = null;

        if( goFrame ) 
        { 
            Destroy(goFrame);
            goFrame = null;
        }

        if (goBg)
        {
            Destroy(goBg);
            goBg = null;
        }

        if (goZoomBg)
        {
            Destroy(goZoomBg);
            goZoomBg = null;
        }

        if (goZoomBgItem)
        {
            Destroy(goZoomBgItem);
            goZoomBgItem = null;
        }

        if (goGalleryItem)
        {
            Destroy(goGalleryItem);
            goGalleryItem = null;
        }

        delIcon();

        view1CommonObjDestroy();
        view2CommonObjDestroy();
        view3CommonObjDestroy();
        view4CommonObjDestroy();
        view5CommonObjDestroy();
        view6CommonObjDestroy();
        view7CommonObjDestroy();
        view10CommonObjDestroy();

        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("RoomSelectScene");
    }

    /// <summary>
    /// Opens the device's mail client through a mailto URL with a preset subject and an empty body.
    /// </summary>
    public void upMailer()
    {
        Application.OpenURL("mailto:contact@mail.example?subject=お問い合わせ&body=");
    }

    /// <summary>
    /// Coroutine run when a lock opens. It plays the key sound and sets bMoveOKFlg to false so
    /// baseHomeMove refuses to run during the flash. A white overlay at depth 3000 draws above the
    /// UI, fades to alpha 0.6 in 0.2 s and back to 0 in 0.2 s (0.4 s in total). Movement is then
    /// allowed again, talk 51 starts, and the overlay is removed.
    /// </summary>
    public IEnumerator changeLockPanel()
    {
        AudioManager.instance._SE_Play("KeyOpen", false);

        bMoveOKFlg = false;

        float fWaitTime = 0.2f;

		goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteOut", goUIPanel.transform);
		UISprite uisWhite = (UISprite)goWhite.GetComponent("UISprite");
		uisWhite.depth = 3000;
		TweenAlpha.Begin(goWhite, fWaitTime, 0.6f);
        yield return new WaitForSeconds(fWaitTime);
		TweenAlpha.Begin(goWhite, fWaitTime, 0f);
        yield return new WaitForSeconds(fWaitTime);

        bMoveOKFlg = true;

        GCtalkingframemanager.StartTalkingSolo(51, "Common");

		Destroy(goWhite);
		goWhite = null;
    }

    /// <summary>
    /// Coroutine that plays the door-open sound after waitTime seconds. A value of 0 still yields
    /// one WaitForSeconds before the sound plays.
    /// </summary>
    public IEnumerator callDoorOpenSE(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        AudioManager.instance._SE_Play("DoorOpen", false);
    }

    /// <summary>
    /// Destroys the item choice background and the nine item icon objects that still exist, and
    /// clears each field. Objects that are already null or destroyed are skipped by the Unity bool
    /// test, so calling it twice does no harm.
    /// </summary>
    public void delIcon()
    {
        if (goItemChoiceBg)
        {
            Destroy(goItemChoiceBg);
            goItemChoiceBg = null;
        }

        if (item1IconObj)
        {
            Destroy(item1IconObj);
            item1IconObj = null;
        }
        if (item2IconObj)
        {
            Destroy(item2IconObj);
            item2IconObj = null;
        }
        if (item3IconObj)
        {
            Destroy(item3IconObj);
            item3IconObj = null;
        }
        if (item4IconObj)
        {
            Destroy(item4IconObj);
            item4IconObj = null;
        }
        if (item5IconObj)
        {
            Destroy(item5IconObj);
            item5IconObj = null;
        }
        if (item6IconObj)
        {
            Destroy(item6IconObj);
            item6IconObj = null;
        }
        if (item7IconObj)
        {
            Destroy(item7IconObj);
            item7IconObj = null;
        }
        if (item8IconObj)
        {
            Destroy(item8IconObj);
            item8IconObj = null;
        }

		if (item9IconObj)
		{
			Destroy(item9IconObj);
			item9IconObj = null;
		}
    }
}
