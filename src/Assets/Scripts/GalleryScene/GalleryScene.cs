/*
 * Runs the gallery screen: on start it reads unlock flags from PlayerPrefs and lays out ten photo
 * cards under the scene's Panel, each either an openable photo carrying its slot number or a
 * locked placeholder. Opening a photo goes through talkTouch, which swaps the music, covers the
 * grid with a backdrop and a detail image, and starts a talk on the TalkingFrameManager that Awake
 * handed to the GameManager. EndTalking undoes those steps, so it pairs with talkTouch. The tenth
 * card unlocks itself the first time all nine others are open. homeMove fades to black, tears the
 * grid down and loads TopScene, clearing the GameManager's bGalleryFlg that Awake set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Must sit on a GameObject that also carries GameManager and TalkingFrameManager, because Awake
/// fetches both with GetComponent on this same object and uses the GameManager without a null
/// check.
/// </summary>
public class GalleryScene : MonoBehaviour {
	private TalkingFrameManager GCtalkingframemanager;
	
	/// <summary>
	/// Scene object named Panel, found in Awake; every card, backdrop and popup this class creates
	/// in Start and talkTouch is parented to it.
	/// </summary>
	private GameObject goPanel;

	public GameObject goGallery13_14AtlasPrefab;
	private UIAtlas newGalleryAtlas;
	
	private GameObject goGalleryBg;
	private GameObject goGalleryIcon;
	private GameObject goHomeButton;
	private GameObject goTitle;
	
	private GameObject goTalkBg;
	private GameObject goGalleryDetail;
	private GameObject goGalleryDetailImg;
	private UISprite uisGalleryDetailImg;
	
	private GameObject goBackButton;

	private GameObject goGalleryLockParent;

	/// <summary>
	/// Locked placeholder for each slot, set only when Start finds that slot locked, so in Start a
	/// slot gets either a lock object or a card object, never both.
	/// </summary>
	private GameObject goGalleryLock1;
	private GameObject goGalleryLock2;
	private GameObject goGalleryLock3;
	private GameObject goGalleryLock4;
	private GameObject goGalleryLock5;
	private GameObject goGalleryLock6;
	private GameObject goGalleryLock7;
	private GameObject goGalleryLock8;
	private GameObject goGalleryLock9;
	private GameObject goGalleryLock10;

	/// <summary>
	/// Extra lock overlays destroyed in homeMove; Start creates the tenth one beside the locked
	/// tenth slot.
	/// </summary>
	private GameObject goGalleryLockIndex1;
	private GameObject goGalleryLockIndex2;
	private GameObject goGalleryLockIndex3;
	private GameObject goGalleryLockIndex4;
	private GameObject goGalleryLockIndex5;
	private GameObject goGalleryLockIndex6;
	private GameObject goGalleryLockIndex7;
	private GameObject goGalleryLockIndex8;
	private GameObject goGalleryLockIndex9;
	private GameObject goGalleryLockIndex10;

	private GameObject galleryParent;

	private GameObject goGallery1;
	private GameObject goGallery2;
	private GameObject goGallery3;
	private GameObject goGallery4;
	private GameObject goGallery5;
	private GameObject goGallery6;
	private GameObject goGallery7;
	private GameObject goGallery8;
	private GameObject goGallery9;
	private GameObject goGallery10;

	/// <summary>
	/// Openable photo cards, one per unlocked slot, all instantiated from the same Photo1 prefab
	/// and told apart only by sprite name and intArgument.
	/// </summary>
	private GameObject goGalleryCollider1;
	private GameObject goGalleryCollider2;
	private GameObject goGalleryCollider3;
	private GameObject goGalleryCollider4;
	private GameObject goGalleryCollider5;
	private GameObject goGalleryCollider6;
	private GameObject goGalleryCollider7;
	private GameObject goGalleryCollider8;
	private GameObject goGalleryCollider9;
	private GameObject goGalleryCollider10;

	private UISprite uisGalleryCollider1;
	private UISprite uisGalleryCollider2;
	private UISprite uisGalleryCollider3;
	private UISprite uisGalleryCollider4;
	private UISprite uisGalleryCollider5;
	private UISprite uisGalleryCollider6;
	private UISprite uisGalleryCollider7;
	private UISprite uisGalleryCollider8;
	private UISprite uisGalleryCollider9;
	private UISprite uisGalleryCollider10;
	
	private GameButtonManager gbmGalleryCollider1;
	private GameButtonManager gbmGalleryCollider2;
	private GameButtonManager gbmGalleryCollider3;
	private GameButtonManager gbmGalleryCollider4;
	private GameButtonManager gbmGalleryCollider5;
	private GameButtonManager gbmGalleryCollider6;
	private GameButtonManager gbmGalleryCollider7;
	private GameButtonManager gbmGalleryCollider8;
	private GameButtonManager gbmGalleryCollider9;
	private GameButtonManager gbmGalleryCollider10;
	
	private GameObject goZmCompCard;
	private GameObject goZoom;
	
	/// <summary>
	/// Unlock flags read from PlayerPrefs in Start; only the exact value 1 turns a slot into an
	/// openable card.
	/// </summary>
	private int iGalleryGetNo1;
	private int iGalleryGetNo2;
	private int iGalleryGetNo3;
	private int iGalleryGetNo4;
	private int iGalleryGetNo5;
	private int iGalleryGetNo6;
	private int iGalleryGetNo7;
	private int iGalleryGetNo8;
	private int iGalleryGetNo9;
	private int iGalleryGetNo10;

    private GameManager gameManagerObj;

	private GameObject goGalleryButton;
	
	private GameObject goGalleryGetClear;
	private GameObject goGalleryGetClearImg;
	private UISprite uisGalleryGetClearImg;
	private GameObject goGalleryGetMessage;
	private UISprite uisGalleryGetMessage;
	
	[SerializeField]private TextAsset csvFile;
	public string[,] stLoadText;
	
	/// <summary>
	/// Number of the photo last opened through talkTouch.
	/// </summary>
	private int iTmpGalleryNo;
	
	private float waitTime = 0.0000000007f;
	
	void Awake () {
		goPanel = GameObject.Find("Panel");
        // Awake runs before Start, so gameManagerObj is ready when Start destroys its frame;
        // GetComponent looks only on this GameObject.
        gameManagerObj = this.gameObject.GetComponent<GameManager>();
        if (null != csvFile)
        {
        }
		// talkTouch later calls StartTalking through this reference on the GameManager.
		gameManagerObj.GCtalkingframemanager = this.GetComponent<TalkingFrameManager>();
		// Stays true for the whole gallery visit; homeMove sets it back to false just before
		// loading TopScene.
		gameManagerObj.bGalleryFlg = true;
	}

	// Use this for initialization
	void Start () {

		//広告邪魔なので削除
		AdsManager.instance.ctrlIconView(1,false);
		
		// Restarts music from scratch: all BGM is stopped and destroyed before Game1 is registered
		// and played, the same sequence EndTalking uses to return from GalleryBGM.
		AudioManager.instance._BGM_StopALL();
		AudioManager.instance._BGM_DestroyALL();
		AudioManager.instance._BGM_SetData("Game1", false, 1.0f, true);
		AudioManager.instance._BGM_Play("Game1");
		
        // Removes the frame the GameManager holds and clears its reference so the GameManager
        // keeps no destroyed object.
        GameObject.Destroy(gameManagerObj.goFrame);
        gameManagerObj.goFrame = null;
		
		//背景生成
		goGalleryBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Bg",goPanel.transform);
		
        // FindChild returns null for a missing child and reading .gameObject on that throws, so
        // Panel must contain children named Home and Galley.
        goHomeButton = goPanel.transform.FindChild("Home").gameObject;

		// The title is hidden while a photo is open and shown again by EndTalking.
		goTitle = goPanel.transform.FindChild("Galley").gameObject;
		
		//伝言データ
		iGalleryGetNo1 = PlayerPrefs.GetInt("iGalleryNo01") ;
		// GetInt returns 0 for a key never saved, so on a fresh save every slot starts locked; any
		// value other than 1 also counts as locked. The tenth key is read separately further down.
		iGalleryGetNo2 = PlayerPrefs.GetInt("iGalleryNo02") ;
		iGalleryGetNo3 = PlayerPrefs.GetInt("iGalleryNo03") ;
		iGalleryGetNo4 = PlayerPrefs.GetInt("iGalleryNo04") ;
		iGalleryGetNo5 = PlayerPrefs.GetInt("iGalleryNo05") ;
		iGalleryGetNo6 = PlayerPrefs.GetInt("iGalleryNo06") ;
		iGalleryGetNo7 = PlayerPrefs.GetInt("iGalleryNo07") ;
		iGalleryGetNo8 = PlayerPrefs.GetInt("iGalleryNo08") ;
		iGalleryGetNo9 = PlayerPrefs.GetInt("iGalleryNo09") ;

		// Card centres form a 3-2-3-2 grid: slots 1–3 at x -130, 4.5, 140 on y 256; slots 4–5 at x
		// -67, 67 on y 89; slots 6–8 reuse the three x values on y -78; slots 9–10 reuse the two
		// on y -241. For example slot 7 lands at (4.5, -78).
		float setWordX01 = -130.0f;
		float setWordX02 = 4.5f;
		float setWordX03 = 140.0f;
		
		float setWordX04 = -67.0f;
		float setWordX05 = 67.0f;
		
		float setWordY00 = 256.0f;
		float setWordY01 = 89.0f;
		
		float setWordY02 = -78.0f;
		float setWordY03 = -241.0f;
		
		
		// Each of the nine blocks follows one pattern: an unlocked slot gets a Photo1 card at its
		// grid spot with intArgument set to the slot number, the same number talkTouch switches
		// on; a locked slot gets a Photo1_Lock card at that spot instead.
		if(iGalleryGetNo1 == 1){
			Destroy(goGalleryLock1);
			goGalleryLock1 = null;
			// Slot 1 keeps the Photo1 prefab's own sprite; slots 2–9 overwrite spriteName.
			goGalleryCollider1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX01,setWordY00,0.0f));
			gbmGalleryCollider1 = (GameButtonManager)goGalleryCollider1.GetComponent("GameButtonManager");
			gbmGalleryCollider1.intArgument = 1;
		}
		else{
			goGalleryLock1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX01,setWordY00,0.0f));
		}

		if(iGalleryGetNo2 == 1){
			Destroy(goGalleryLock2);
			goGalleryLock2 = null;
			goGalleryCollider2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX02,setWordY00,0.0f));
			// These are thumbnail sprite names; talkTouch chooses a separate detail sprite name
			// for the same slot number.
			uisGalleryCollider2 = (UISprite)goGalleryCollider2.GetComponent("UISprite");
			uisGalleryCollider2.spriteName = "GalleryRisu";
			gbmGalleryCollider2 = (GameButtonManager)goGalleryCollider2.GetComponent("GameButtonManager");
			gbmGalleryCollider2.intArgument = 2;
		}
		else{
			goGalleryLock2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX02,setWordY00,0.0f));
		}

		if(iGalleryGetNo3 == 1){
			Destroy(goGalleryLock3);
			goGalleryLock3 = null;
			goGalleryCollider3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX03,setWordY00,0.0f));
			gbmGalleryCollider3 = (GameButtonManager)goGalleryCollider3.GetComponent("GameButtonManager");
			gbmGalleryCollider3.intArgument = 3;
			uisGalleryCollider3 = (UISprite)goGalleryCollider3.GetComponent("UISprite");
			uisGalleryCollider3.spriteName = "GalleryRisu2";
		}
		else{
			goGalleryLock3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX03,setWordY00,0.0f));
		}

		if(iGalleryGetNo4 == 1){
			Destroy(goGalleryLock4);
			goGalleryLock4 = null;
			goGalleryCollider4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX04,setWordY01,0.0f));
			gbmGalleryCollider4 = (GameButtonManager)goGalleryCollider4.GetComponent("GameButtonManager");
			gbmGalleryCollider4.intArgument = 4;
			uisGalleryCollider4 = (UISprite)goGalleryCollider4.GetComponent("UISprite");
			uisGalleryCollider4.spriteName = "GalleryRisu3";
		}
		else{
			goGalleryLock4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX04,setWordY01,0.0f));
		}

		if(iGalleryGetNo5 == 1){
			Destroy(goGalleryLock5);
			goGalleryLock5 = null;
			goGalleryCollider5 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX05,setWordY01,0.0f));
			gbmGalleryCollider5 = (GameButtonManager)goGalleryCollider5.GetComponent("GameButtonManager");
			gbmGalleryCollider5.intArgument = 5;
			uisGalleryCollider5 = (UISprite)goGalleryCollider5.GetComponent("UISprite");
			uisGalleryCollider5.spriteName = "GalleryHunter";
		}
		else{
			goGalleryLock5 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX05,setWordY01,0.0f));
		}

		if(iGalleryGetNo6 == 1){
			Destroy(goGalleryLock6);
			goGalleryLock6 = null;
			goGalleryCollider6 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX01,setWordY02,0.0f));
			gbmGalleryCollider6 = (GameButtonManager)goGalleryCollider6.GetComponent("GameButtonManager");
			gbmGalleryCollider6.intArgument = 6;
			uisGalleryCollider6 = (UISprite)goGalleryCollider6.GetComponent("UISprite");
			uisGalleryCollider6.spriteName = "GalleryWolf";
		}
		else{
			goGalleryLock6 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX01,setWordY02,0.0f));
		}

		if(iGalleryGetNo7 == 1){
			Destroy(goGalleryLock7);
			goGalleryLock7 = null;
			goGalleryCollider7 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX02,setWordY02,0.0f));
			gbmGalleryCollider7 = (GameButtonManager)goGalleryCollider7.GetComponent("GameButtonManager");
			gbmGalleryCollider7.intArgument = 7;
			uisGalleryCollider7 = (UISprite)goGalleryCollider7.GetComponent("UISprite");
			uisGalleryCollider7.spriteName = "GalleryBadEnd";
		}
		else{
			goGalleryLock7 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX02,setWordY02,0.0f));
		}

		if(iGalleryGetNo8 == 1){
			Destroy(goGalleryLock8);
			goGalleryLock8 = null;
			goGalleryCollider8 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX03,setWordY02,0.0f));
			gbmGalleryCollider8 = (GameButtonManager)goGalleryCollider8.GetComponent("GameButtonManager");
			gbmGalleryCollider8.intArgument = 8;
			uisGalleryCollider8 = (UISprite)goGalleryCollider8.GetComponent("UISprite");
			uisGalleryCollider8.spriteName = "GalleryEndNormal";
		}
		else{
			goGalleryLock8 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX03,setWordY02,0.0f));
		}
		
		if(iGalleryGetNo9 == 1){
			Destroy(goGalleryLock9);
			goGalleryLock9 = null;
			goGalleryCollider9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX04,setWordY03,0.0f));
			gbmGalleryCollider9 = (GameButtonManager)goGalleryCollider9.GetComponent("GameButtonManager");
			gbmGalleryCollider9.intArgument = 9;
			uisGalleryCollider9 = (UISprite)goGalleryCollider9.GetComponent("UISprite");
			uisGalleryCollider9.spriteName = "GalleryEndHappy";
		}
		else{
			goGalleryLock9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX04,setWordY03,0.0f));
		}
		
		// Slot 10 has three outcomes: already saved as unlocked, unlocked right now because all
		// nine others are open, or still locked.
		if(PlayerPrefs.GetInt("iGalleryNo10") == 0)
		{
			// All nine flags must equal 1; with, say, slot 4 still at 0 the inner else shows the
			// lock and nothing is saved.
			if(iGalleryGetNo1 == 1 && iGalleryGetNo2 == 1 && iGalleryGetNo3 == 1 && iGalleryGetNo4 == 1 && iGalleryGetNo5 == 1 && iGalleryGetNo6 == 1 && iGalleryGetNo7 == 1 && iGalleryGetNo8 == 1 && iGalleryGetNo9 == 1)
			{
				// Runs once per save: it plays the card sound, adds the tenth card, shows the
				// GalleryGet popup and writes iGalleryNo10 = 1, so later visits take the outer
				// else branch with no sound or popup.
				AudioManager.instance._SE_Play("Card", false);
				
				goGalleryCollider10 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX05,setWordY03,0.0f));
				gbmGalleryCollider10 = (GameButtonManager)goGalleryCollider10.GetComponent("GameButtonManager");
				gbmGalleryCollider10.intArgument = 10;
				uisGalleryCollider10 = (UISprite)goGalleryCollider10.GetComponent("UISprite");
				uisGalleryCollider10.spriteName = "GalleryEndComplate";
				PlayerPrefs.SetInt("iGalleryNo10" , 1);
				
				// goGalleryGetClear is set only on this first-completion path, so delGalleryGetObj
				// has a popup to remove only after it ran.
				goGalleryGetClear = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/GalleryGet",goPanel.transform);
				
				// The GalleryGet prefab must have children named Img and Message; both sprites are
				// replaced with the completion image and text.
				goGalleryGetClearImg = goGalleryGetClear.transform.FindChild("Img").gameObject;
				uisGalleryGetClearImg = (UISprite)goGalleryGetClearImg.GetComponent("UISprite");
				uisGalleryGetClearImg.spriteName = "GalleryEndComplate";
				
				goGalleryGetMessage = goGalleryGetClear.transform.FindChild("Message").gameObject;
				uisGalleryGetMessage = (UISprite)goGalleryGetMessage.GetComponent("UISprite");
				uisGalleryGetMessage.spriteName = "GalleryGetText_Complete";
				
				gbmGalleryCollider10 = (GameButtonManager)goGalleryCollider10.GetComponent("GameButtonManager");
				gbmGalleryCollider10.intArgument = 10;
				
				PlayerPrefs.SetInt("iGalleryNo10" , 1);
			}
			else
			{
				goGalleryLock10 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1_Lock",goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX05,setWordY03,0.0f));
				// Besides the lock card, a LockIndex object is placed at the fixed position (9,
				// 50); homeMove destroys it with the rest.
				goGalleryLockIndex10 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/LockIndex" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(9.0f,50.0f,0.0f));
			}
		}
		else
		{
			// Saved unlock: the tenth card is built as on first completion, but without sound,
			// popup or a save write.
			Destroy(goGalleryLock10);
			goGalleryLock10 = null;
			goGalleryCollider10 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Photo1" , goPanel.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(setWordX05,setWordY03,0.0f));
			gbmGalleryCollider10 = (GameButtonManager)goGalleryCollider10.GetComponent("GameButtonManager");
			gbmGalleryCollider10.intArgument = 10;
			uisGalleryCollider10 = (UISprite)goGalleryCollider10.GetComponent("UISprite");
			uisGalleryCollider10.spriteName = "GalleryEndComplate";
		}
		
	}

    private void delGalleryGetObj()
    {
        // Removes the completion popup and clears its field; UnloadUnusedAssets then frees loaded
        // assets that nothing references any more.
        Destroy(goGalleryGetClear);
        goGalleryGetClear = null;
        Resources.UnloadUnusedAssets();
    }

	// Update is called once per frame
	private void Update () {
	}
	
	/// <summary>
	/// Opens photo GalleryNo over the grid: a second copy of the Bg prefab raised to depth 100
	/// covers the cards, the DetailImg sprite sits at (0, 170) under Panel, and the title is
	/// hidden. Each call overwrites goTalkBg and goGalleryDetailImg, so EndTalking should run
	/// between two calls.
	/// </summary>
	private void talkTouch(int GalleryNo){
		
		iTmpGalleryNo = GalleryNo;
		
		AudioManager.instance._BGM_StopALL();
		AudioManager.instance._BGM_DestroyALL();
		// GalleryBGM replaces Game1 while a photo is open.
		AudioManager.instance._BGM_SetData("GalleryBGM", false, 1.0f, true);
		AudioManager.instance._BGM_Play("GalleryBGM");
		
		AudioManager.instance._SE_Play("Button", false);
		
		goTalkBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GalleryScene/Bg",goPanel.transform);
		UISprite uisTalkBgSprite = ((UISprite)goTalkBg.GetComponent("UISprite"));
		uisTalkBgSprite.depth = 100;
		
		goGalleryDetailImg = GameObject.Instantiate(Resources.Load("Prefabs/GalleryScene/DetailImg")) as GameObject;
		MyLibrary.MyMethod.setParrent(ref goGalleryDetailImg , ref goPanel , new Vector3(1.0f,1.0f,1.0f) , new Vector3(0.0f,170.0f,0.0f) , "Top");
		uisGalleryDetailImg = (UISprite)goGalleryDetailImg.GetComponent("UISprite");
		
		goTitle.SetActive(false);
		
		string strDetailImgName = string.Empty;
		
		// Each case pairs a fixed StartTalking argument with the detail sprite for that slot; for
		// example 6 passes 82 and shows Gallery_Wolf. A number outside 1–10 matches no case, so no
		// talk starts and the name set below stays string.Empty.
		switch(GalleryNo)
		{
		case 1:
			gameManagerObj.GCtalkingframemanager.StartTalking( 0 );
			strDetailImgName = "Gallery_Rabbit";
			break;
		case 2:
			gameManagerObj.GCtalkingframemanager.StartTalking( 14 );
			strDetailImgName = "Gallery_Risu";
			break;
		case 3:
			gameManagerObj.GCtalkingframemanager.StartTalking( 31 );
			strDetailImgName = "Gallery_Risu2";
			break;
		case 4:
			gameManagerObj.GCtalkingframemanager.StartTalking( 46 );
			strDetailImgName = "Gallery_Risu3";
			break;
		case 5:
			gameManagerObj.GCtalkingframemanager.StartTalking( 65 );
			strDetailImgName = "Gallery_Hunter";
			break;
		case 6:
			gameManagerObj.GCtalkingframemanager.StartTalking( 82 );
			strDetailImgName = "Gallery_Wolf";
			break;
		case 7:
			gameManagerObj.GCtalkingframemanager.StartTalking( 100 );
			strDetailImgName = "Gallery_EndBad";
			break;
		case 8:
			gameManagerObj.GCtalkingframemanager.StartTalking( 116 );
			strDetailImgName = "Gallery_EndNormal";
			break;
		case 9:
			gameManagerObj.GCtalkingframemanager.StartTalking( 129 );
			strDetailImgName = "Gallery_EndHappy";
			break;
		case 10:
			gameManagerObj.GCtalkingframemanager.StartTalking( 140 );
			strDetailImgName = "Gallery_EndComplate";
			break;
		}
		
		//ギャラリー画像
		uisGalleryDetailImg.spriteName = strDetailImgName;
	}
	
	/// <summary>
	/// Reverses talkTouch: Game1 music returns, the backdrop and detail image are destroyed and
	/// their fields cleared, and the title shows again. talkTouch never hides the grid cards, so
	/// nothing else needs restoring.
	/// </summary>
	public void EndTalking()
	{
		AudioManager.instance._BGM_StopALL();
		AudioManager.instance._BGM_DestroyALL();
		AudioManager.instance._BGM_SetData("Game1", false, 1.0f, true);
		AudioManager.instance._BGM_Play("Game1");
		
		Destroy(goTalkBg);
		goTalkBg = null;
		Destroy(goGalleryDetailImg);
		goGalleryDetailImg = null;
		Resources.UnloadUnusedAssets();
		
		goTitle.SetActive(true);
	}
	
	/// <summary>
	/// Coroutine that leaves the gallery; it must be started with StartCoroutine, since calling it
	/// directly only builds the iterator and runs none of the body. The black overlay goes under
	/// gameManagerObj.goUIPanel at depth 7000 so it draws over the gallery.
	/// </summary>
	public IEnumerator homeMove(){
		
		AudioManager.instance._SE_Play("Cancel", false);
		
		GameObject goBlackIn = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Black",gameManagerObj.goUIPanel.transform);
		UISprite uisBlackInSprite = ((UISprite)goBlackIn.GetComponent("UISprite"));
		uisBlackInSprite.depth = 7000;
		
		// Fades the overlay to alpha 1 over one second; the 1.1 second wait lets the fade finish,
		// with 0.1 s to spare, before any card is destroyed.
		TweenAlpha.Begin(goBlackIn,1.0f,1.0f);
		yield return new WaitForSeconds(1.1f);
		
		// A delay of 2 seconds schedules removal instead of removing the overlay now, keeping the
		// screen black while the grid is torn down.
		Destroy(goBlackIn,2.0f);
		
		// Every slot's lock, lock overlay and card field is destroyed whichever state the slot
		// ended in; fields Start never set are still null here.
		Destroy(goGalleryBg);
		Destroy(goGalleryLock1);
		Destroy(goGalleryLock2);
		Destroy(goGalleryLock3);
		Destroy(goGalleryLock4);
		Destroy(goGalleryLock5);
		Destroy(goGalleryLock6);
		Destroy(goGalleryLock7);
		Destroy(goGalleryLock8);
		Destroy(goGalleryLock9);
		Destroy(goGalleryLock10);
		Destroy(goGalleryLockIndex1);
		Destroy(goGalleryLockIndex2);
		Destroy(goGalleryLockIndex3);
		Destroy(goGalleryLockIndex4);
		Destroy(goGalleryLockIndex5);
		Destroy(goGalleryLockIndex6);
		Destroy(goGalleryLockIndex7);
		Destroy(goGalleryLockIndex8);
		Destroy(goGalleryLockIndex9);
		Destroy(goGalleryLockIndex10);
		Destroy(goGalleryCollider1);
		Destroy(goGalleryCollider2);
		Destroy(goGalleryCollider3);
		Destroy(goGalleryCollider4);
		Destroy(goGalleryCollider5);
		Destroy(goGalleryCollider6);
		Destroy(goGalleryCollider7);
		Destroy(goGalleryCollider8);
		Destroy(goGalleryCollider9);
		Destroy(goGalleryCollider10);
		
		// Nulling goBlackIn only drops the local reference; the delayed Destroy above still runs.
		goBlackIn = null;
		goGalleryBg = null;
		goGalleryLock1 = null;
		goGalleryLock2 = null;
		goGalleryLock3 = null;
		goGalleryLock4 = null;
		goGalleryLock5 = null;
		goGalleryLock6 = null;
		goGalleryLock7 = null;
		goGalleryLock8 = null;
		goGalleryLock9 = null;
		goGalleryLock10 = null;
		goGalleryLockIndex1 = null;
		goGalleryLockIndex2 = null;
		goGalleryLockIndex3 = null;
		goGalleryLockIndex4 = null;
		goGalleryLockIndex5 = null;
		goGalleryLockIndex6 = null;
		goGalleryLockIndex7 = null;
		goGalleryLockIndex8 = null;
		goGalleryLockIndex9 = null;
		goGalleryLockIndex10 = null;
		goGalleryCollider1 = null;
		goGalleryCollider2 = null;
		goGalleryCollider3 = null;
		goGalleryCollider4 = null;
		goGalleryCollider5 = null;
		goGalleryCollider6 = null;
		goGalleryCollider7 = null;
		goGalleryCollider8 = null;
		goGalleryCollider9 = null;
		goGalleryCollider10 = null;

		// All audio, not only BGM, is stopped and destroyed before the scene change.
		AudioManager.instance._Audio_StopALL();
		AudioManager.instance._Audio_DestroyALL();
		
		Resources.UnloadUnusedAssets();
		
		// Cleared just before loading TopScene, undoing the true that Awake set.
		gameManagerObj.bGalleryFlg = false;
		
		Application.LoadLevel("TopScene");
	}
}
