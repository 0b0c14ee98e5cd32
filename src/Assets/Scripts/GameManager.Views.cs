/*
 * Drives movement between the numbered room views and the setup and teardown around it. Awake
 * caches the footer buttons, and baseStart then builds the background and frame and reads their
 * components, so baseStart relies on Awake having run first. baseFooterViewChangeClick stores the
 * previous view, switches BGM, points the footer buttons at their target views, and swaps the view
 * and background prefabs. It then rebuilds each view's extra objects from progress flags, while
 * the viewNCommonObjDestroy methods remove what other views created. Update and WaitForIt pause
 * and restart an eye animation. stageClear records progress, clears the scene and loads the next
 * scene.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
//アルファベット情報
[System.NonSerializedAttribute]public string allAlphabet = "ACDFGJKLMOPSVWZ"; //アルファベット文字列

[System.NonSerializedAttribute]public bool bShelfLockFlg = true;//本棚部の鍵をカチャンとするスイッチ
/// <summary>
/// Set false at the start of stageClear and back to true just before the next scene is loaded.
/// </summary>
[System.NonSerializedAttribute]public bool bMoveOKFlg = true;//移動可否Flg

[System.NonSerializedAttribute]public int iItemGetMax = 6;//アイテム所持最大数

//アイテム画像位置
[System.NonSerializedAttribute]public Vector3 v3IconScale = new Vector3(1.0f,1.0f,0.0f);
/// <summary>
/// Six item slots share y 470, matching iItemGetMax; x steps roughly 100 units from left to right.
/// </summary>
[System.NonSerializedAttribute]public Vector3 v3IconPosition1 = new Vector3(-253.0f,470.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3IconPosition2 = new Vector3(-152.0f,470.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3IconPosition3 = new Vector3(-52.0f,470.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3IconPosition4 = new Vector3(55.0f,470.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3IconPosition5 = new Vector3(150.0f,470.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3IconPosition6 = new Vector3(250.0f,470.0f,0.0f);

//ChoicBgItem位置
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition1 = new Vector3(-253.0f,468.0f,0.0f);
/// <summary>
/// Selection backgrounds sit two units lower than the icons, with nearly the same x per slot.
/// </summary>
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition2 = new Vector3(-152.0f,468.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition3 = new Vector3(-50.0f,468.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition4 = new Vector3(51.0f,468.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition5 = new Vector3(151.0f,468.0f,0.0f);
[System.NonSerializedAttribute]public Vector3 v3ChoiceBgPosition6 = new Vector3(251.0f,468.0f,0.0f);

/// <summary>
/// Seconds the eye animation may run before Update pauses it through WaitForIt.
/// </summary>
protected float fClearBlinkTime = 0.6f;

//共通変数
[System.NonSerializedAttribute]public string sZoomObjName = string.Empty;
/// <summary>
/// Highest view number used for wrap-around in baseFooterViewChangeClick: from view 1 the default
/// left target becomes 7, and from 7 the right target becomes 1.
/// </summary>
[System.NonSerializedAttribute]public int iViewNum = 7;
[System.NonSerializedAttribute]public int panelViewNumberMin = 1;
/// <summary>
/// Current view; it picks the Bg and View prefab names, the BGM group and the footer layout.
/// </summary>
[System.NonSerializedAttribute]public int panelViewNumber = 1;
[System.NonSerializedAttribute]public string strLockTextLeft = "0000";
[System.NonSerializedAttribute]public string strLockText = "0000";
[System.NonSerializedAttribute]public int iHintMaxPage = 1;//ヒントページの最大数

void Update()
{
    // Time counts only while the animation component is enabled, so pausing it stops the count.
    if(goNicsEye && uisaNicsEye && uisaNicsEye.enabled)
    {
        fBlinkTime += Time.deltaTime;
        if(fClearBlinkTime < fBlinkTime)
        {
            // WaitForIt runs up to its first yield at once, resetting fBlinkTime and disabling the
            // animation in this frame, so the coroutine is started once per blink rather than
            // every frame.
            StartCoroutine("WaitForIt", uisaNicsEye);
        }
    }
}

private IEnumerator WaitForIt(UISpriteAnimation uisaTarget)
{
    // Unity's overloaded null check also catches a target that was destroyed.
    if(!uisaTarget)
    {
        yield break;
    }
    fBlinkTime = 0f;
    uisaTarget.enabled = false;
    // Random pause of 6 to 10 seconds between blinks; fBlinkTime then counts up again from 0.
    yield return new WaitForSeconds(Random.Range(6f, 10f));
    // Checked again because the view holding the target may have been destroyed during the wait.
    if(!uisaTarget)
    {
        yield break;
    }
    uisaTarget.enabled = true;
}

void Awake()
{
    // ObjectMethod must sit on this same GameObject; it runs the fade-in coroutine with 1.0 as its
    // argument.
    methodObj = gameObject.GetComponent<ObjectMethod>();
    methodObj.StartCoroutine("WaitForBlackIn",1.0f);

    // Footer children are looked up only when goFooter is assigned, but baseStart uses them
    // without a check.
    if(goFooter)
    {
    goFooterBtnLeft = goFooter.transform.FindChild( "FooterBtnLeft" ).gameObject;
    goFooterBtnRight = goFooter.transform.FindChild( "FooterBtnRight" ).gameObject;
    goFooterBtnCenter = goFooter.transform.FindChild( "FooterBtnCenter" ).gameObject;

    goCancelBtn = goFooter.transform.FindChild ( "ZoomCancel" ).gameObject;
    }

    // Width holds half the screen width; Height holds the full height.
    Width  = Screen.width/2;
    Height = Screen.height;

    //キーボード表示用
    rect1 = new Rect( 0,Height,1,1 );
}

/// <summary>
/// Draws a 1x1 text field at y equal to the screen height, on the bottom edge; a new empty string
/// is passed every frame, so typed text is never kept.
/// </summary>
void OnGUI(){
    GUI.TextField( rect1, string.Empty );
}

    //各エリアで使うAwake
    public void baseAwake()
    {
    }

//各エリアで使うStart
public void  baseStart ()
    {
// Background prefab chosen by view number, e.g. view 3 loads "Prefabs/GameSecne/Bg/Bg3"; the
// atlas, button and collider are cached from this first instance.
goBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Bg/Bg" + panelViewNumber.ToString(), goUIPanel.transform);
uiaBg = goBg.GetComponent<UIAtlas>();
gbmBg = goBg.GetComponent<GameButtonManager>();
bcBg = goBg.GetComponent<BoxCollider>();

goFrame = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Frame", goUIPanel.transform);

GCtalkingframemanager = GetComponent<TalkingFrameManager>();

// FindChild returns null for a missing child, so a panel without Header or Place throws here.
goHeader       = goUIPanel.transform.FindChild("Header").gameObject;
goPlace       = goHeader.transform.FindChild("Place").gameObject;

if(goPlace) {
    uisPlace = (UISprite) goPlace.GetComponent("UISprite");
}

// Footer GameObjects come from Awake; if goFooter was unassigned these lines throw.
uisFooterBtnLeftImg   = (UISprite) goFooterBtnLeft.GetComponent("UISprite");
uisFooterBtnRightImg  = (UISprite) goFooterBtnRight.GetComponent("UISprite");
uisFooterBtnCenterImg = (UISprite) goFooterBtnCenter.GetComponent("UISprite");

gbmFooterBtnLeft   = (GameButtonManager) goFooterBtnLeft.GetComponent("GameButtonManager");
gbmFooterBtnRight  = (GameButtonManager) goFooterBtnRight.GetComponent("GameButtonManager");
gbmFooterBtnCenter = (GameButtonManager) goFooterBtnCenter.GetComponent("GameButtonManager");
gbmCancelBtn      = (GameButtonManager) goCancelBtn.GetComponent("GameButtonManager");

bcFooterBtnLeft   = goFooterBtnLeft.GetComponent<BoxCollider>();
bcFooterBtnRight  = goFooterBtnRight.GetComponent<BoxCollider>();
bcFooterBtnCenter = goFooterBtnCenter.GetComponent<BoxCollider>();

// Reads 0 when the key has never been saved.
clearFlg = PlayerPrefs.GetInt("ClearFlg",0);

goMenuBlack = goHeader.transform.FindChild("MenuBlack").gameObject;

//ヘッダータイトル設定
changeHeaderTitle(panelViewNumber);
//BGM切り替え
switchBGM();

}

//各エリアのUpdate
public void baseUpdate()
{
}

//ステージスタートオブジェクト破棄
public void stageStartDel()
{

// Fields are cleared so this class no longer holds the objects while unused assets are unloaded.
Destroy(goStageStart);
goStageStart = null;
goStageStartLoad = null;
Resources.UnloadUnusedAssets();

}
//ビュー1で使用したオブジェ破棄
public void view1CommonObjDestroy()
{
}

public void view2CommonObjDestroy()
{
}

public void view3CommonObjDestroy()
{
// Removes the wire and lamp overlays the view 3 branch creates; each is checked, so calling it
// when they are absent does nothing.
if(goHariganeOnView)
{
Destroy(goHariganeOnView);
goHariganeOnView = null;
}

if(goLumpOnView)
{
Destroy(goLumpOnView);
goLumpOnView = null;
}

}

public void view4CommonObjDestroy()
{
// Removes the road that view 4 creates from stage 4 on.
if(goRoad)
{
Destroy(goRoad);
goRoad = null;
}
}
public void view5CommonObjDestroy()
{
}

public void view6CommonObjDestroy()
{
if(goWater)
{
Destroy(goWater);
goWater = null;
}

if(goWater2)
{
Destroy(goWater2);
goWater2 = null;
}

if(goBoard)
{
Destroy(goBoard);
goBoard = null;
}

// Water sounds are stopped only while the wheel-moving flag is set.
if(bSuiyaMoveFlg)
{
AudioManager.instance._SE_Stop( "Water" );
AudioManager.instance._SE_Stop( "Suisya" );
}
}

public void view7CommonObjDestroy()
{
}

public void view8CommonObjDestroy()
{
if(goHariganeBg8)
{
Destroy(goHariganeBg8);
goHariganeBg8 = null;
}

}

public void view10CommonObjDestroy()
{
// Removes the lamp, shelf, hinge and both screws that the view 10 branch may create.
if(goLightingLamp)
{
Destroy(goLightingLamp);
goLightingLamp = null;
}

if(goBg10Shelf)
{
Destroy(goBg10Shelf);
goBg10Shelf = null;
}

if(goBg10ShelfTyotsugai)
{
Destroy(goBg10ShelfTyotsugai);
goBg10ShelfTyotsugai = null;
}

if(goShelfScrew1)
{
Destroy(goShelfScrew1);
goShelfScrew1 = null;
}

if(goShelfScrew2)
{
Destroy(goShelfScrew2);
goShelfScrew2 = null;
}

}

public void view12CommonObjDestroy()
{
if(goBedCover)
{
Destroy(goBedCover);
goBedCover = null;
}

}


public void changeHeaderTitle( int paramViewNumber )
{
    // For example, view 12 selects sprite "common_header_bg12".
    uisPlace.spriteName = "common_header_bg" + paramViewNumber.ToString();
}

public void getBg()
{
// The old background is destroyed and assets unloaded before the replacement is made; only goBg is
// updated, not the components cached in baseStart.
if(goBg)
{
Destroy(goBg);
goBg = null;
Resources.UnloadUnusedAssets();
}

//背景差し替え
goBg  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Bg/Bg" + panelViewNumber.ToString(),goUIPanel.transform);

}

public void switchBGM()
{
// prevPanelViewNumber decides whether the track restarts, so moving inside a group keeps it
// playing. For example, 5 to 6 keeps Game3, and 4 to 5 restarts it. Views 4 and 12 always restart,
// and any view with no case leaves BGM unchanged.
switch ( panelViewNumber )
{
case 1:
    case 2:
    case 3:
    case 13:
    //間取りビューに変わるタイミングで止まってしまうため、
    //Lampから移動の場合だけ止める
    if ( prevPanelViewNumber >= 4 && prevPanelViewNumber != 13 )
	{
	//最初からBGMをかける
	AudioManager.instance._BGM_StopALL( false );
	AudioManager.instance._BGM_DestroyALL( false );
	AudioManager.instance._BGM_SetData( "Game1", false, 1.0f, true );
	AudioManager.instance._BGM_Play( "Game1" );
	}
	break;
    case 4:
	//最初からBGMをかける
	AudioManager.instance._BGM_StopALL( false );
	AudioManager.instance._BGM_DestroyALL( false );
	AudioManager.instance._BGM_SetData( "Game2", false, 1.0f, true );
	AudioManager.instance._BGM_Play( "Game2" );
	break;
    //水門ビュー
    case 5:
    case 6:
    if ( prevPanelViewNumber != 5 && prevPanelViewNumber != 6 )
	{
	//最初からBGMをかける
	AudioManager.instance._BGM_StopALL( false );
	AudioManager.instance._BGM_DestroyALL( false );
	AudioManager.instance._BGM_SetData( "Game3", false, 1.0f, true );
	AudioManager.instance._BGM_Play( "Game3" );
	}
	break;
    //寝室ビュー
    case 7:
    case 8:
    case 9:
    case 10:
    case 11:
    // Restarts when coming from 12 or above, or from 6 or below; for example, 8 to 10 keeps Game4,
    // and 12 to 9 restarts it.
    if(prevPanelViewNumber >= 12 || prevPanelViewNumber <= 6 )
    {
    //最初からBGMをかける
	AudioManager.instance._BGM_StopALL( false );
	AudioManager.instance._BGM_DestroyALL( false );
	AudioManager.instance._BGM_SetData( "Game4", false, 1.0f, true );
	AudioManager.instance._BGM_Play( "Game4" );
	}
	break;
    //和室
    case 12:
	//最初からBGMをかける
	AudioManager.instance._BGM_StopALL( false );
	AudioManager.instance._BGM_DestroyALL( false );
	AudioManager.instance._BGM_SetData( "Game5", false, 1.0f, true );
	AudioManager.instance._BGM_Play( "Game5" );
	break;
}
}

public void setFotterButtonActive()
{
// Sets which of the three footer buttons each view shows; for example, view 7 shows all three, and
// views 4, 12 and 13 show only the center. A view not listed keeps the previous layout.
switch ( panelViewNumber )
{
case 1:
	goFooterBtnRight.SetActive( true );
	goFooterBtnLeft.SetActive( true );
	goFooterBtnCenter.SetActive( false );
	break;
case 2:
case 8:
	goFooterBtnRight.SetActive( false );
	goFooterBtnLeft.SetActive( true );
	goFooterBtnCenter.SetActive( false );
	break;
case 3:
case 6:
case 9:
case 11:
	goFooterBtnRight.SetActive( true );
	goFooterBtnLeft.SetActive( false );
	goFooterBtnCenter.SetActive( false );
	break;
case 4:
case 12:
case 13:
	goFooterBtnRight.SetActive( false );
	goFooterBtnLeft.SetActive( false );
	goFooterBtnCenter.SetActive( true );
	break;
case 5:
case 10:
	goFooterBtnRight.SetActive( false );
	goFooterBtnLeft.SetActive( true );
	goFooterBtnCenter.SetActive( true );
	break;
case 7:
	goFooterBtnRight.SetActive( true );
	goFooterBtnLeft.SetActive( true );
	goFooterBtnCenter.SetActive( true );
	break;

}
}

//部屋遷移
public void baseFooterViewChangeClick(int paramViewNumber)
{
AudioManager.instance._SE_Play("Walk",false);

// The previous view must be saved before switchBGM, which compares against it.
prevPanelViewNumber = panelViewNumber;
panelViewNumber = paramViewNumber;

//BGM切り替え
switchBGM();

//次の部屋に～
gbmFooterBtnRight.intArgument = panelViewNumber + 1;
// Default targets are the neighbouring view numbers, wrapping at both ends; most view branches
// below overwrite them, e.g. view 1 ends with left 3 and right 2.
gbmFooterBtnLeft.intArgument = panelViewNumber - 1;

if ( panelViewNumber == panelViewNumberMin )
{
	gbmFooterBtnLeft.intArgument = iViewNum;
}
else if ( panelViewNumber == iViewNum )
{
	gbmFooterBtnRight.intArgument = panelViewNumberMin;
}

changeHeaderTitle ( paramViewNumber );

// Any gallery item is removed on every move.
if(goGalleryItem)
{
Destroy( goGalleryItem );
goGalleryItem = null;
}
//前選択したビューを破棄、選択したビューを追加
Destroy( goPanelView1 );
goPanelView1 = null;
Resources.UnloadUnusedAssets();
// The new view prefab, e.g. "Prefabs/GameSecne/View6", is created before the branches below
// because they look up children such as Chain, Gate, Suisya and DoorLockClider inside it.
goPanelView1  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View" + paramViewNumber.ToString(),goUIPanel.transform);

setFotterButtonActive();

// The center button is reset to the normal view change on every move; views 7, 10 and 13 then
// switch it to doorMove.
gbmFooterBtnCenter.functionName = "footerViewChangeClick";

//ビュー１
if(paramViewNumber == 1)
{
// Entering view 1 clears overlays left by views 2 to 4.
view2CommonObjDestroy();
view3CommonObjDestroy();
view4CommonObjDestroy();
gbmFooterBtnLeft.intArgument = 3;
gbmFooterBtnRight.intArgument = 2;
getBg();

//ゲート＆チェーン
if(bLockPanelReleaseFlg)
{
// Once the lock panel is released, the chain in view 1 shows its closed sprite.
goGatePanelLock = goPanelView1.transform.FindChild("Chain").gameObject;
    uisGatePanelLock = goGatePanelLock.GetComponent<UISprite>();
    uisGatePanelLock.spriteName = "bg1_ChainClose" ;
}

if ( bGateOpenFlg )
{
    // An opened gate is hidden.
    goGate = goPanelView1.transform.FindChild("Gate").gameObject;
    goGate.SetActive( false );
}
}
//ビュー２
else if(paramViewNumber == 2)
{
view1CommonObjDestroy();
gbmFooterBtnLeft.intArgument = 1;

getBg();
}
//ビュー３
else if(paramViewNumber == 3)
{
view1CommonObjDestroy();

gbmFooterBtnRight.intArgument = 1;

getBg();


// The wire overlay appears until it is released, and the lamp overlay once it is placed.
if ( !bHariganeReleaseFlg )
{
goHariganeOnView  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/HariganeOnView",goUIPanel.transform);
}

if ( bLumpOnFlg )
{
goLumpOnView  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/LumpOnView",goUIPanel.transform);
}

}
else if(paramViewNumber == 4)
{
  view1CommonObjDestroy();
  // The road, with its collider enabled, exists only from challenge stage 4 on.
  if ( GameinfoScript.challengeStageNum >= 4 )
  {
  goRoad  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Road",goUIPanel.transform);
  uisRoad = (UISprite) goRoad.GetComponent( "UISprite" );
  uisRoad.spriteName = "bg4_1Road";
  bcRoad = goRoad.GetComponent<BoxCollider>();
  bcRoad.enabled = true;
  }
  gbmFooterBtnCenter.intArgument = 1;

  getBg();
}else if(paramViewNumber == 5)
{
  view4CommonObjDestroy();
  view6CommonObjDestroy();
  gbmFooterBtnLeft.intArgument = 6;
  gbmFooterBtnCenter.intArgument = 4;

  getBg();
  
  string[] stopBGM = { "Water","Suisya" };
  // Stops the water and wheel tracks that view 6 starts, when walking back to view 5.
  AudioManager.instance._BGM_Stop(stopBGM);
  
}
else if(paramViewNumber == 6)
{

  view5CommonObjDestroy();
  gbmFooterBtnRight.intArgument = 5;
   // View6 prefab must contain a Suisya child, or this line throws.
   goSuisya = goPanelView1.transform.FindChild("Suisya").gameObject;
   if(bSuiyaMoveFlg  || bSuisyaWaterFlg)
   {
   
   goWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Water1",goUIPanel.transform);
    
   AudioManager.instance._BGM_SetData( "Water", false, 1.0f, true );
    AudioManager.instance._BGM_Play( "Water" );
   
   }
   
   if(bSuiyaMoveFlg  )
   {
        // Rotates the wheel to local z 1350 (3.75 turns) over 15 s at a linear 90 degrees per
        // second, then loops.
        iTween.RotateTo(goSuisya,iTween.Hash("z",1350f,"time",15f,"looptype",iTween.LoopType.loop,"isLocal",true,"easeType","linear"));
        goWater2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Water2",goUIPanel.transform);    
        AudioManager.instance._BGM_SetData( "Suisya", false, 1.0f, true );
        AudioManager.instance._BGM_Play( "Suisya" );
        
   }
        if(bSuisyaStopFlg)
        {
        // Board is shown once the wheel has been stopped.
        goBoard = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Board",goUIPanel.transform);
        }

  
  getBg();

}else if(paramViewNumber == 7)
{
  view6CommonObjDestroy();
  view8CommonObjDestroy();
  getBg();
  
      gbmFooterBtnRight.intArgument = 8;
      gbmFooterBtnLeft.intArgument = 9;
      gbmFooterBtnCenter.intArgument = 5;
      // Center button becomes a door action targeting 5 instead of a plain view change.
      gbmFooterBtnCenter.functionName = "doorMove";
  
  // Water sound is stopped and destroyed when entering view 7 with the water flag set.
  if(bSuisyaWaterFlg){
  AudioManager.instance._SE_Stop("Water");
  AudioManager.instance._SE_Destroy("Water");
  }
}
else if(paramViewNumber == 8)
{
  getBg();
  gbmFooterBtnLeft.intArgument = 7;
  view10CommonObjDestroy();
   // From challenge stage 6 on, the door lock collider is disabled.
   if ( GameinfoScript.challengeStageNum >= 6 )
   {
     goDoorLockClider = goPanelView1.transform.FindChild("DoorLockClider").gameObject;
     goDoorLockClider.SetActive( false );
   }

  if(bPullOutHariganeFlg){
 // The pulled-out wire is placed at local (-9, -1.3) over view 8.
 goHariganeBg8   = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Harigane",goUIPanel.transform,new Vector3(1.0f, 1.0f, 1.0f),new Vector3(-9.0f,-1.3f,0.0f));
    }

}
else if(paramViewNumber == 9)
{
getBg();
view5CommonObjDestroy();
view7CommonObjDestroy();
view12CommonObjDestroy();
gbmFooterBtnRight.intArgument = 7;
 if(bSuisyaWaterFlg){
  AudioManager.instance._SE_Stop("Water");
  AudioManager.instance._SE_Destroy("Water");
  // Water restarts in view 9 as a looping sound at volume 0.1.
  AudioManager.instance._SE_PlayVolume( "Water", 0.1f, true );
  }

}else if(paramViewNumber == 10)
{
view8CommonObjDestroy();
getBg();

gbmFooterBtnCenter.intArgument = 8;
gbmFooterBtnCenter.functionName = "doorMove";
gbmFooterBtnLeft.intArgument = 11;


if ( bLightingFlg )
{
    // Created only when no lamp exists, so a lamp still present is not duplicated; alpha 1 makes
    // it fully visible.
    if( !goLightingLamp)
    {
goLightingLamp  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/LightingLamp",goUIPanel.transform,new Vector3(1.0f, 1.0f, 1.0f),new Vector3(5.0f,0.0f,0.0f));
    UISprite uisLightingLamp = goLightingLamp.GetComponent<UISprite>();
    uisLightingLamp.alpha = 1;
    }
}
//ビュー10背景本棚
if(!bShelfBg10GetFlg ) {
// Shelf and hinge stay until the shelf has been taken.
goBg10Shelf  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/Shelf",goUIPanel.transform);

goBg10ShelfTyotsugai  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/Tyotsugai1",goUIPanel.transform);
}

// Both screws use the same prefab at their own positions, and each stays until its own flag says
// it was removed.
if(!bScrew1OffFlg)
goShelfScrew1  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ShelfScrew",goUIPanel.transform,new Vector3(1.0f,1.0f,1.0f),new Vector3(-157f,-273f,0.0f));

if(!bScrew2OffFlg)
goShelfScrew2  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10/ShelfScrew",goUIPanel.transform,new Vector3(1.0f,1.0f,1.0f),new Vector3(41f,-273f,0.0f));

}
else if(paramViewNumber == 11)
{
getBg();
view10CommonObjDestroy();

gbmFooterBtnRight.intArgument = 10;
}

else if(paramViewNumber == 12)
{
getBg();

// Stage 7 uses a different prefab; it is still stored in goBedCover, so view12CommonObjDestroy
// removes either one.
if ( GameinfoScript.challengeStageNum == 7 )
{
goBedCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Akazukin",goUIPanel.transform,new Vector3(1.0f, 1.0f, 1.0f),new Vector3(-1.0f,0.0f,0.0f));
}
else
{
goBedCover = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/BedCover",goUIPanel.transform);
}
gbmFooterBtnCenter.intArgument = 9;

if(bSuisyaWaterFlg){
  AudioManager.instance._SE_Stop("Water");
  AudioManager.instance._SE_Destroy("Water");
  }

}else if(paramViewNumber == 13)
{
getBg();
view3CommonObjDestroy();

gbmFooterBtnCenter.functionName = "doorMove";
gbmFooterBtnCenter.intArgument = 3;

}

// Zoom panel is closed after every move.
goPanelZoom.gameObject.SetActive( false );
}

//ステージクリア
public IEnumerator stageClear(int exclusionNo)
{

// Movement is blocked for the whole clear sequence.
bMoveOKFlg = false;
float fShineTime = 0.7f;

// After 0.7 s a black-out overlay is added, and two 1 s waits follow before the background is
// removed.
yield return new WaitForSeconds (fShineTime);

//黒幕
GameObject goBlackOut  = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/BlackOut", goUIPanel.transform);
yield return new WaitForSeconds(1f);

yield return new WaitForSeconds(1f);
Destroy(goBg);
goBg = null;

//ビューを削除
view6CommonObjDestroy();
int clearStage = GameinfoScript.getClearStage();
int challengeStage = GameinfoScript.challengeStageNum;
// The recent clear is always recorded, but the best clear only rises. For example, stored 3:
// playing 5 saves 5, and replaying 2 keeps 3.
GameinfoScript.setRecentClearStage( challengeStage );
if ( clearStage <= GameinfoScript.challengeStageNum )
{
GameinfoScript.setClearStage( GameinfoScript.challengeStageNum );
clearStage = GameinfoScript.getClearStage();
}

// The black-out object is destroyed after a 1 s delay; setting the local to null does not cancel
// that.
Destroy(goBlackOut,1f);
goBlackOut = null;
Destroy(goPanelView1);
goPanelView1 = null;
Destroy(goFrame);
goFrame = null;

//所持アイテム消去
if(item1IconObj)
{
// All nine held-item icon slots are cleared, each only if present.
Destroy(item1IconObj);
item1IconObj = null;
}
if(item2IconObj)
{
Destroy(item2IconObj);
item2IconObj = null;
}
if(item3IconObj)
{
Destroy(item3IconObj);
item3IconObj = null;
}
if(item4IconObj)
{
Destroy(item4IconObj);
item4IconObj = null;
}
if(item5IconObj)
{
Destroy(item5IconObj);
item5IconObj = null;
}
if(item6IconObj)
{
Destroy(item6IconObj);
item6IconObj = null;
}
if(item7IconObj)
{
Destroy(item7IconObj);
item7IconObj = null;
}
if(item8IconObj)
{
Destroy(item8IconObj);
item8IconObj = null;
}
if(item9IconObj)
{
Destroy(item9IconObj);
item9IconObj = null;
}

if(goItemChoiceBg)
{
Destroy(goItemChoiceBg);
goItemChoiceBg = null;
}

if(goGalleryItem)
{
Destroy(goGalleryItem);
goGalleryItem = null;
}

//BGM消去
AudioManager.instance._SE_DestroyALL();
AudioManager.instance._BGM_DestroyALL();
bMoveOKFlg = true;

// View 6 cleanup already ran earlier in this coroutine, before progress was saved.
view1CommonObjDestroy();
view2CommonObjDestroy();
view3CommonObjDestroy();
view4CommonObjDestroy();
view5CommonObjDestroy();
view7CommonObjDestroy();
view10CommonObjDestroy();
view12CommonObjDestroy();

//ゴミ箱
Resources.UnloadUnusedAssets();

yield return new WaitForSeconds(0.3f);

// challengeStage still holds the value from before this increment, so the check below uses the
// stage just cleared.
GameinfoScript.challengeStageNum++;

// For example, clearing stage 10 sets the true-end flag and loads OpenningScene, with
// challengeStageNum now 11; lower stages load ClearScene.
if ( challengeStage >= 10 )
{
GameinfoScript.bTrueEndFlg = true;
Application.LoadLevel("OpenningScene");
}else
{
Application.LoadLevel("ClearScene");
}

}

public void baseDoorClick()
{
//何の扉か
GCtalkingframemanager.StartTalkingSolo( 0, "Common" );
}

public void ajustInstantiateObj(GameObject ajustObj ,GameObject parentObj,Vector3 pos)
{
    // Setting the parent keeps the world transform, so scale and local position are set after it
    // to get exact local values.
    ajustObj.transform.parent = parentObj.transform;
    ajustObj.transform.localScale = new Vector3(1,1,1);
    ajustObj.transform.localPosition = pos;
}

public void callSerifFotter()
{
//フッター部、会話用で出す
if(!goSerifFotter) {
  goSerifFotter = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/FooterSerif",goUIPanel.transform);
  
  goSerifFotterBtn = goSerifFotter.transform.FindChild("FooterBtn").gameObject;
  
  gbmSerifFotter  = (GameButtonManager) goSerifFotterBtn.GetComponent("GameButtonManager");
  gbmSerifFotter.functionName = "showHelp";
  gbmSerifFotter.intArgument = 1;

goDummyCollider = goSerifFotter.transform.FindChild("dummyCollider").gameObject;
}else{
goSerifFotter.SetActive( true );
}

}

	private string chkBg1PanelColor(int iPanelColor)
	{
	
	// 0 gives an empty sprite name; any other value gives the red wall sprite.
	if ( iPanelColor == 0 )
	{
        return string.Empty;
	}

	return  "bg1_ZmWall_Red";

    }

}
