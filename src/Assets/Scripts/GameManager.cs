/*
 * Holds the GameManager component's shared state as fields only. These are puzzle and scenario
 * progress flags, lock dial values, and references to the scene's UI objects, sprites, colliders,
 * button scripts and tweens, grouped by in-game place. Almost every public member carries
 * [System.NonSerialized], so Unity neither shows it in the Inspector nor saves it with the scene;
 * it starts each run at its initializer or type default and takes its real value only from runtime
 * assignment. A few public references lack that attribute, so they are serialized and set in the
 * Inspector. The private members can be reached only from inside the class.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    #region スクリプトパス
    /// <summary>
    /// Starts as null, like every non-serialized reference in this class. Unity does not fill it
    /// from the scene, so it holds a script only after runtime code assigns it, and any member
    /// access before that throws a NullReferenceException.
    /// </summary>
    [System.NonSerialized]
    public TalkingFrameManager GCtalkingframemanager;						//セリフスクリプト取得用

    /// <summary>
    /// Public handle to an ObjectMethod instance. It has no initializer and is not serialized, so
    /// it stays null until assigned, the same as the dialogue script field above.
    /// </summary>
    [System.NonSerialized]
    public ObjectMethod methodObj;
    #endregion スクリプトパス

    #region フラグ

    #region メインシナリオ
    /// <summary>
    /// Scenario flags start false on each run. The explicit = false matches the bool default, and
    /// [System.NonSerialized] means no value stored in a scene or prefab can start one as true.
    /// Progress therefore begins cleared and changes only when runtime code sets it.
    /// </summary>
    [System.NonSerialized]
    public bool bGarndenOkFlg = false;		//庭へ行くフラグ
    [System.NonSerialized]
    public bool bDoorOpenFlg = false;		//ゲート部屋へ行くフラグ
    [System.NonSerialized]
    public bool bEscapeFlg = false;			//脱出するフラグ
    /// <summary>
    /// bItemGetFlg1 to bItemGetFlg6 are six independent fields, not an array. Code that treats them
    /// as a group has to list each by name, and adding a seventh takes a new field.
    /// </summary>
    [System.NonSerialized]
    public bool bItemGetFlg1 = false;		//アイコングルーピング専用1
    [System.NonSerialized]
    public bool bItemGetFlg2 = false;		//アイコングルーピング専用2
    [System.NonSerialized]
    public bool bItemGetFlg3 = false;		//アイコングルーピング専用3
    [System.NonSerialized]
    public bool bItemGetFlg4 = false;		//アイコングルーピング専用4
    [System.NonSerialized]
    public bool bItemGetFlg5 = false;		//アイコングルーピング専用5
    [System.NonSerialized]
    public bool bItemGetFlg6 = false;		//アイコングルーピング専用6
    #endregion メインシナリオ

    #region 木陰の場所
    /// <summary>
    /// This region holds the flags for this place, while its object references sit in later regions
    /// with the same label. #region only folds text in the editor, so the split has no effect on
    /// behaviour.
    /// </summary>
    [System.NonSerialized]
    public bool bFirstHelpFlg = false;			//最初のヘルプ画像フラグ
    [System.NonSerialized]
    public bool bLockOpenFlg = false;			//南京錠を開けるフラグ
    [System.NonSerialized]
    public bool bBarrelLockReleaseFlg = false;	//樽から南京錠を外すフラグ
    [System.NonSerialized]
    public bool bBarrelFlg = false;				//樽を写すフラグ
    #endregion 木陰の場所

    #region ゲートの場所
    /// <summary>
    /// bLockPanelReleaseFlg and bLockPanelOpenFlg are separate bools, so all four true/false
    /// combinations can occur; nothing in the declarations ties one to the other.
    /// </summary>
    [System.NonSerialized]
    public bool bLockPanelReleaseFlg = false;	//橙ゲート部屋左右のロック
    [System.NonSerialized]
    public bool bLockPanelOpenFlg = false;		//橙ゲート部屋左右のロック開閉フラグ
    [System.NonSerialized]
    public bool bGateOpenFlg = false;			//ゲートが開くフラグ
    [System.NonSerialized]
    public bool bLeverSetFlg = false;			//カナバールセットフラグ
    [System.NonSerialized]
    public bool bShelfUnderLeftFlg = false;		//ゲート部屋シェルフ左扉を開けるフラグ
    [System.NonSerialized]
    public bool bDriverSetFlg = false;			//ドライバーセットフラグ
    [System.NonSerialized]
    public bool bShelfUpperFlg = false;			//ゲート部屋シェルフ個別扉オープンフラグ(目のアニメーション)
    #endregion ゲートの場所

    #region 木枠の場所
    /// <summary>
    /// bDoorBg3Flg, like the other place flags, is a plain public field. Any script holding this
    /// GameManager can read or flip it directly, with no accessor or change notification in
    /// between.
    /// </summary>
    [System.NonSerialized]
    public bool bDoorBg3Flg = false;							//BG3から新しい背景を呼ぶ
    [System.NonSerialized]
    public bool bHariganeReleaseFlg = false;					//木枠から鏑木ひも取り外し
    [System.NonSerialized]
    public bool bLumpOnFlg = false;								//るつぼ上
    #endregion 木枠の場所

    #region 物置の場所
    /// <summary>
    /// The storage-place flags below form the largest flag group. Each is independent, so any
    /// ordering between them exists only in the code that sets them.
    /// </summary>
    [System.NonSerialized]
    public bool bDoorBg5OpenFlg = false;		//5のドア蝶番外れるフラグ

    [System.NonSerialized]
    public bool bPostNobSetFlg = false;			//バールをセットするフラグ

    [System.NonSerialized]
    public bool bPostOilFlg = false;			//5の見えてはいないがありますよセリフフラグ

    [System.NonSerialized]
    public bool bPanelLockOpenFlg = false;		//赤い空き缶の謎セリフフラグ

    [System.NonSerialized]
    public bool bBoxBg6ClashFlg = false;		//オイル箱の中に金属の棒あるセリフフラグ

    [System.NonSerialized]
    public bool bSuiyaMoveFlg = false;			//水家、ドア294開くフラグ

    [System.NonSerialized]
    public bool bSuisyaOpenFlg = false;			//水車が開直すフラグ

    [System.NonSerialized]
    public bool bSuisyaPanelOpenFlg = false;	//水車にハンドルをセットしパネルが開いたフラグ

    [System.NonSerialized]
    public bool bSuisyaWaterFlg = false;		//水源に水が流れているフラグ

    [System.NonSerialized]
    public bool bHandleSetFlg = false;			//ハンドルをセットしたフラグ

    [System.NonSerialized]
    public bool bAlphabetLockOpenFlg = false;	//アルファベットの鍵が解除したフラグ

    [System.NonSerialized]
    public bool bShelfBg7OpenFlg = false;		//オイルの棒が終わったよフラグ

    [System.NonSerialized]
    public bool bOilCanOpenFlg = false;			//オイル缶から赤錆び空き缶を外すフラグ

    /// <summary>
    /// bPullOutHariganeFlg and bPullOutLockOpenFlg carry no descriptive comment; both start false
    /// like every other flag here.
    /// </summary>
    [System.NonSerialized]
    public bool bPullOutHariganeFlg = false;
    [System.NonSerialized]
    public bool bPullOutLockOpenFlg = false;

    [System.NonSerialized]
    public bool bColorPanelOKFlg = false;		//全色選択OKフラグ

    [System.NonSerialized]
    public bool bWallShelfLeftFlg = false;		//木枠にキーを挿し向かって左を解除したフラグ

    [System.NonSerialized]
    public bool bBg8DoorOpenFlg = false;		//木枠を外したら次そ

    [System.NonSerialized]
    public bool bBg9DoorOpenFlg = false;		//床外し囲まれて見えない
    #endregion 物置の場所

    #region 衛兵小屋の場所
    [System.NonSerialized]
    public bool bSuisyaBoxGetFlg = false;				//水車ドライバーゲットフラグ

    [System.NonSerialized]
    public bool bSuisyaBoxScrew1OffFlg = false;			//水車ドライバーでネジを外したフラグ1

    [System.NonSerialized]
    public bool bSuisyaBoxScrew2OffFlg = false;			//水車ドライバーでネジを外したフラグ2

    /// <summary>
    /// bSuisyaStopFlg and the flags after it in this region have no descriptive comment. Each still
    /// starts false and changes only at runtime.
    /// </summary>
    [System.NonSerialized]
    public bool bSuisyaStopFlg = false;

    [System.NonSerialized]
    public bool bTsuboCleanFlg = false;

    [System.NonSerialized]
    public bool bLampBg10OnFlg = false;

    [System.NonSerialized]
    public bool bLightingFlg = false;

    [System.NonSerialized]
    public bool bBreakerOkFlg = false;

    [System.NonSerialized]
    public bool bFirePlaceChangeFlg = false;

    #endregion 衛兵小屋の場所

    /// <summary>
    /// clearFlg is an int, not a bool, so it can hold values beyond 0 and 1. Because it is not
    /// serialized, it starts at 0 each time the component is created, whatever the scene stores.
    /// </summary>
    [System.NonSerialized]
    public int clearFlg = 0;				//クリアしたフラグ

    [System.NonSerialized]
    public bool bGalleryFlg = false;

    [System.NonSerialized]
    public bool bStageClearFlg = false;

    /// <summary>
    /// keyFlg does not use the b prefix of the other bools; it is still an ordinary bool that
    /// starts false.
    /// </summary>
    [System.NonSerialized]
    public bool keyFlg = false;
    #endregion フラグ

    #region ギャラリー報酬入手画面用
    /// <summary>
    /// Each object in this reward screen group is paired with component fields of the same stem
    /// (uis, gbm, bc prefixes). The declarations do not link them, so whatever assigns an object
    /// has to assign its matching component fields as well.
    /// </summary>
    [System.NonSerialized]
    public GameObject goGalleryGet;				//ギャラリー入手する事用オブジェ100％に至る事  

    [System.NonSerialized]
    public GameObject goGalleryGetButton;		//ギャラリー入手で100％に至る事（パスボタン）

    /// <summary>
    /// gbmGalleryGetButton and gbmGalleryGetImg are two separate GameButtonManager references, so
    /// the button and the image each reach their button script through their own field.
    /// </summary>
    [System.NonSerialized]
    public GameButtonManager gbmGalleryGetButton;	//ギャラリー入手で100％に至る事ボタンのGBMスクリプト用

    [System.NonSerialized]
    public GameObject goGalleryGetImg;			//ギャラリー入手で100％に至る事画像（画像）

    [System.NonSerialized]
    public UISprite uisGalleryGetImg;			//ギャラリー入手で100％に至る事アイコン画像定義

    [System.NonSerialized]
    public GameButtonManager gbmGalleryGetImg;	//ギャラリー入手で100％に至る事画像のGBMスクリプト用

    [System.NonSerialized]
    public BoxCollider bcGalleryGetImg;			//ギャラリー入手で100％に至る事コライダー定義

    [System.NonSerialized]
    public GameObject goGalleryGetText;			//ギャラリー入手で100％に至る事文言画像用

    [System.NonSerialized]
    public UISprite uisGalleryGetText;			//ギャラリー入手で100％に至る事文言画像アイコン画像定義
    #endregion ギャラリー報酬入手画面用

    /// <summary>
    /// goGalleryItem and goGalleryZmItem are independent references; one being set says nothing
    /// about the other.
    /// </summary>
    [System.NonSerialized]
    public GameObject goGalleryItem;			//ギャラリー報酬オブジェ

    [System.NonSerialized]
    public GameObject goGalleryZmItem;			//ギャラリー報酬オブジェ[真]

    /// <summary>
    /// iChalengeStage starts at 0 on every run because it is non-serialized with an explicit 0
    /// initializer, so any stage value must be assigned at runtime.
    /// </summary>
    [System.NonSerialized]
    public int iChalengeStage = 0;

    [System.NonSerialized]
    public GameObject goPlace;					//ゲーム内場所名表示

    /// <summary>
    /// Public and without [System.NonSerialized], so Unity serializes it and it is wired in the
    /// Inspector. Unlike most fields around it, its value is stored with the scene.
    /// </summary>
    public GameObject goUIPanel;

    /// <summary>
    /// Also serialized, so the header item box reference comes from the Inspector. If it is left
    /// empty there, it is null at runtime.
    /// </summary>
    public GameObject goHeaderItemBox;            //HeaderのItemの箱用

    [System.NonSerialized]
    public UISprite uisPlace;					//場所アイコン定義

    #region メニュー呼び出し用ヘッダー右上ボタン
    [System.NonSerialized]
    public GameObject goRed;					//ゲーム内セリフ呼び出しボタン

    [System.NonSerialized]
    public GameObject goHeader;					//ゲーム内メニューボタン

    [System.NonSerialized]
    public GameObject goMainMenu;				//メインメニューコンテナ（パネル）

    [System.NonSerialized]
    public GameObject goMenuBlack;				//メニュー呼び出し時に背景を暗くするための黒い背景
    #endregion メニュー呼び出し用ヘッダー右上ボタン

    #region フッター部
    /// <summary>
    /// goFooter is serialized and set in the Inspector, while every footer button field below is
    /// non-serialized and null until assigned at runtime. The container can therefore be valid
    /// before its buttons are.
    /// </summary>
    public GameObject goFooter;					//フッター

    /// <summary>
    /// The left, right and center footer buttons each use the same five fields: object, collider,
    /// button script, image object and image sprite. Extending one set means extending the other
    /// two to keep the shapes equal.
    /// </summary>
    [System.NonSerialized]
    public GameObject goFooterBtnLeft;			//フッター左ボタン

    [System.NonSerialized]
    public BoxCollider bcFooterBtnLeft;			//フッター左ボタン

    [System.NonSerialized]
    public GameButtonManager gbmFooterBtnLeft;	//フッター左ボタン

    [System.NonSerialized]
    public GameObject goFooterBtnLeftImg;		//フッター左ボタン画像表示用

    [System.NonSerialized]
    public UISprite uisFooterBtnLeftImg;		//フッター左ボタン画像アイコン群

    [System.NonSerialized]
    public GameObject goFooterBtnRight;			//フッター右ボタン

    [System.NonSerialized]
    public BoxCollider bcFooterBtnRight;		//フッター右ボタン

    [System.NonSerialized]
    public GameButtonManager gbmFooterBtnRight;	//フッター右ボタン

    [System.NonSerialized]
    public GameObject goFooterBtnRightImg;		//フッター右ボタン画像表示用

    [System.NonSerialized]
    public UISprite uisFooterBtnRightImg;		//フッター右ボタン画像アイコン群

    [System.NonSerialized]
    public GameObject goFooterBtnCenter;		//フッター中央ボタン

    [System.NonSerialized]
    public BoxCollider bcFooterBtnCenter;		//フッター中央ボタン

    [System.NonSerialized]
    public GameButtonManager gbmFooterBtnCenter;//フッター中央ボタン

    [System.NonSerialized]
    public GameObject goFooterBtnCenterImg;		//フッター中央ボタン画像表示用

    [System.NonSerialized]
    public UISprite uisFooterBtnCenterImg;		//フッター中央ボタン画像アイコン群

    // UIPanel No.16
    [System.NonSerialized]
    public GameObject goCancelBtn;				//ゲーム内下キャンセル用ボタン

    /// <summary>
    /// The cancel button keeps a collider and a button script but no image fields, unlike the three
    /// footer buttons.
    /// </summary>
    [System.NonSerialized]
    public BoxCollider bcCancelBtn;				//ゲーム内下キャンセル用ボタンCollider

    [System.NonSerialized]
    public GameButtonManager gbmCancelBtn;		//ゲーム内下キャンセル用ボタンSCript

    // UI No.17 /////////////////////////////
    [System.NonSerialized]
    public GameObject goSerifFotter;			//セリフ呼び出しフッター

    /// <summary>
    /// The dialogue footer's advance button has a sprite field, while its button script field
    /// (gbmSerifFotter) takes its stem from the footer rather than from the button object.
    /// </summary>
    [System.NonSerialized]
    public GameObject goSerifFotterBtn;			//セリフ呼び出しフッター進みボタン

    [System.NonSerialized]
    public UISprite uisSerifFotterBtn;			//セリフ呼び出し進みボタン画像

    [System.NonSerialized]
    public GameButtonManager gbmSerifFotter;	//セリフ呼び出しフッター進みボタン

    /// <summary>
    /// Only the GameObject is kept for this invisible tap target; no collider or button script
    /// field is declared for it.
    /// </summary>
    [System.NonSerialized]
    public GameObject goDummyCollider;			//画面下夕ップ用見えないボタン
    #endregion フッター部

    #region その他
    [System.NonSerialized]
    public GameObject goSerif;					//セリフ表示背景

    [System.NonSerialized]
    public UISprite uisSerif;					//セリフ表示背景画像アイコン群
    #endregion その他

    [System.NonSerialized]
    public GameObject goItemChoiceBg;			//アイテム選択中背景ボタン

    #region メイン背景(場所別画像とタップ(セリフ、アイテム画像入手等用)コライダー
    /// <summary>
    /// goPanelView1 to goPanelView19 are nineteen separate fields, one per place panel. C# cannot
    /// index separate fields by number, so code that picks a panel from a number has to name each
    /// field.
    /// </summary>
    [System.NonSerialized]
    public GameObject goPanelView1;				//いつもの家の門前の道

    [System.NonSerialized]
    public GameObject goPanelView2;				//隠れ家の前

    [System.NonSerialized]
    public GameObject goPanelView3;				//木陰の場所

    [System.NonSerialized]
    public GameObject goPanelView4;				//木枠の場所

    [System.NonSerialized]
    public GameObject goPanelView5;				//石階段の踊り場

    [System.NonSerialized]
    public GameObject goPanelView6;				//物置内部

    [System.NonSerialized]
    public GameObject goPanelView7;				//水車内

    [System.NonSerialized]
    public GameObject goPanelView8;				//庭

    [System.NonSerialized]
    public GameObject goPanelView9;				//庭の奥

    [System.NonSerialized]
    public GameObject goPanelView10;			//衛兵小屋内部

    /// <summary>
    /// goPanelView11 to goPanelView19 have no place comment. They are ordinary non-serialized
    /// references, like the ten above.
    /// </summary>
    [System.NonSerialized]
    public GameObject goPanelView11;


    [System.NonSerialized]
    public GameObject goPanelView12;

    [System.NonSerialized]
    public GameObject goPanelView13;

    [System.NonSerialized]
    public GameObject goPanelView14;

    [System.NonSerialized]
    public GameObject goPanelView15;

    [System.NonSerialized]
    public GameObject goPanelView16;

    [System.NonSerialized]
    public GameObject goPanelView17;

    [System.NonSerialized]
    public GameObject goPanelView18;

    [System.NonSerialized]
    public GameObject goPanelView19;
    #endregion

    /// <summary>
    /// Serialized, unlike the zoom fields that follow, so the zoom panel itself comes from the
    /// Inspector while its parts are assigned at runtime.
    /// </summary>
    public GameObject goPanelZoom;				//アイテム拡大画像用

    #region アイテム取得時の拡大表示(場所別拡大画像とタップコライダー)
    [System.NonSerialized]
    public GameObject goZoomBg;					//アイテム取得時の拡大画像定義

    [System.NonSerialized]
    public UISprite uisZoomBg;					//アイテム取得時の拡大画像アイコン群

    [System.NonSerialized]
    public GameObject goZoomBgItem;				//ギャラリー用入手アイテム
    #endregion アイテム取得時の拡大表示(場所別拡大画像とタップコライダー)

    #region シーン間パネル取得用配列
    /// <summary>
    /// Declared with no size and no initializer, so it is null until an array is assigned. After
    /// that, its Length sets the valid indexes, and any index above Length - 1 throws
    /// IndexOutOfRangeException.
    /// </summary>
    [System.NonSerialized]
    public GameObject[] goViewArr;			//背景画像配列用パネル
    #endregion シーン間パネル取得用配列

    #region 音声寂立ち絵表示用
    /// <summary>
    /// goTalkPerson, goFace and goFaceDefalut each pair with a UISprite field. goEye has only the
    /// GameObject, so no sprite field gives direct access to it.
    /// </summary>
    [System.NonSerialized]
    public GameObject goTalkPerson;			//立ち絵コンテナ

    [System.NonSerialized]
    public UISprite uisTalkPerson;			// 立ち絵ベース

    [System.NonSerialized]
    public GameObject goFace;				//話す人表情

    [System.NonSerialized]
    public UISprite uisFace;				// 話す人表情

    [System.NonSerialized]
    public GameObject goFaceDefalut;		//話す人デフォルト表情

    [System.NonSerialized]
    public UISprite uisFaceDefalut;			// 話す人デフォルト表情

    [System.NonSerialized]
    public GameObject goEye;				//話す人目
    #endregion 音声寂立ち絵表示用

    #region アイテム接近処理用
    /// <summary>
    /// Has no initializer, so it is null, not an empty string, until assigned. Comparing it with ==
    /// works on null, but calling a string method on it throws.
    /// </summary>
    [System.NonSerialized]
    public string iconSpriteName;			//入手したアイテム名を定義

    #region アイテム1専用
    /// <summary>
    /// Item slots 1 to 9 repeat the same five members: a got flag, a base object, an icon object,
    /// an icon sprite and a button script. The flag starts false and the four references start
    /// null.
    /// </summary>
    [System.NonSerialized]
    public bool item1GetFlg = false;		//シーン1限定のアイテムがゲットできたかのフラグ用

    /// <summary>
    /// item1Obj and item1IconObj are two distinct references for the same slot: the base location
    /// and the icon placed there.
    /// </summary>
    [System.NonSerialized]
    public GameObject item1Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item1IconObj;			//入手中のアイテム1になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem1Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item1IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム1専用

    #region アイテム2専用
    [System.NonSerialized]
    public bool item2GetFlg = false;		//シーン2限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item2Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item2IconObj;			//入手中のアイテム2になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem2Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item2IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム2専用

    #region アイテム3専用
    [System.NonSerialized]
    public bool item3GetFlg = false;		//シーン3限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item3Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item3IconObj;			//入手中のアイテム3になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem3Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item3IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム3専用

    #region アイテム4専用
    [System.NonSerialized]
    public bool item4GetFlg = false;		//シーン4限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item4Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item4IconObj;			//入手中のアイテム4になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem4Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item4IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム4専用

    #region アイテム5専用
    [System.NonSerialized]
    public bool item5GetFlg = false;		//シーン5限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item5Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item5IconObj;			//入手中のアイテム5になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem5Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item5IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム5専用

    #region アイテム6専用
    [System.NonSerialized]
    public bool item6GetFlg = false;		//シーン6限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item6Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item6IconObj;			//入手中のアイテム6になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem6Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item6IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム6専用

    #region アイテム7専用
    [System.NonSerialized]
    public bool item7GetFlg = false;		//シーン7限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item7Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item7IconObj;			//入手中のアイテム7になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem7Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item7IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム7専用

    #region アイテム8専用
    [System.NonSerialized]
    public bool item8GetFlg = false;		//シーン8限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item8Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item8IconObj;			//入手中のアイテム8になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem8Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item8IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム8専用

    #region アイテム9専用
    /// <summary>
    /// Slot 9 closes the set. A tenth slot would need five more fields and matching handling
    /// wherever the nine slots are listed by name.
    /// </summary>
    [System.NonSerialized]
    public bool item9GetFlg = false;		//シーン9限定のアイテムがゲットできたかのフラグ用

    [System.NonSerialized]
    public GameObject item9Obj;				//入手中のアイテムIconoベースの場所の定義

    [System.NonSerialized]
    public GameObject item9IconObj;			//入手中のアイテム9になった時点で置かれる場所（真＆説あり）

    [System.NonSerialized]
    public UISprite uisItem9Icon;			//入手中のアイテムメインアイコン画像群

    [System.NonSerialized]
    public GameButtonManager item9IconGbm;	//入手中のアイテムICONのGBMスクリプト用
    #endregion アイテム9専用


    #region アイテム選択フラグ（複数アイテム用）
    /// <summary>
    /// The nine choice flags are plain bools that do not exclude one another, so any number of them
    /// can be true at once. If only one selection is wanted, code has to clear the others itself.
    /// </summary>
    [System.NonSerialized]
    public bool bItem1ChoiceFlg = false;	//アイテムアイコン1

    [System.NonSerialized]
    public bool bItem2ChoiceFlg = false;	//アイテムアイコン2

    [System.NonSerialized]
    public bool bItem3ChoiceFlg = false;	//アイテムアイコン3

    [System.NonSerialized]
    public bool bItem4ChoiceFlg = false;	//アイテムアイコン4

    [System.NonSerialized]
    public bool bItem5ChoiceFlg = false;	//アイテムアイコン5

    [System.NonSerialized]
    public bool bItem6ChoiceFlg = false;	//アイテムアイコン6

    [System.NonSerialized]
    public bool bItem7ChoiceFlg = false;	//アイテムアイコン7

    [System.NonSerialized]
    public bool bItem8ChoiceFlg = false;	//アイテムアイコン8

    [System.NonSerialized]
    public bool bItem9ChoiceFlg = false;	//アイテムアイコン9
    #endregion アイテム選択フラグ（複数アイテム用）
    #endregion アイテム接近処理用

    #region 真シナリオ用表示
    //アイテム７------------------------------------------
    [System.NonSerialized]
    public GameObject goZmItem7;

    /// <summary>
    /// Items 7 to 9 keep their zoom fields here, and items 1 to 6 keep theirs under the bag region
    /// further down. Each item has the same four members: object, image object, image sprite and
    /// button script.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmItem7Img;

    [System.NonSerialized]
    public UISprite uisZmItem7Img;

    [System.NonSerialized]
    public GameButtonManager gbmZmItem7;

    //アイテム８-------------------------------------------
    [System.NonSerialized]
    public GameObject goZmItem8;

    [System.NonSerialized]
    public GameObject goZmItem8Img;

    [System.NonSerialized]
    public UISprite uisZmItem8Img;

    [System.NonSerialized]
    public GameButtonManager gbmZmItem8;

    //アイテム９-------------------------------------------
    [System.NonSerialized]
    public GameObject goZmItem9;

    [System.NonSerialized]
    public GameObject goZmItem9Img;

    [System.NonSerialized]
    public UISprite uisZmItem9Img;

    [System.NonSerialized]
    public GameButtonManager gbmZmItem9;

    //各アイテム画像呼び出し用-----------------------------
    public GameObject goZmItem1Atlas;
    /// <summary>
    /// The nine item atlas holders are public and serialized, one per item number, so they are set
    /// in the Inspector and kept with the scene. The first one is declared just above this line.
    /// </summary>
    public GameObject goZmItem2Atlas;
    public GameObject goZmItem3Atlas;
    public GameObject goZmItem4Atlas;
    public GameObject goZmItem5Atlas;
    public GameObject goZmItem6Atlas;
    public GameObject goZmItem7Atlas;
    public GameObject goZmItem8Atlas;
    public GameObject goZmItem9Atlas;
    #endregion 真シナリオ用表示

    #region ゲートの場所
    /// <summary>
    /// goEscapeArrow is a GameObject reference only; no animation component field is kept for it.
    /// </summary>
    [System.NonSerialized]
    public GameObject goEscapeArrow;			//脱出用位置案内矢印形アニメーション

    /// <summary>
    /// TPDoorLeft and TPDoorRight hold the position tween component of each door side as separate
    /// fields, so each side's tween is reached independently.
    /// </summary>
    [System.NonSerialized]
    public TweenPosition TPDoorLeft;

    [System.NonSerialized]
    public TweenPosition TPDoorRight;

    /// <summary>
    /// goNicsPrefab and goNics are both plain GameObject references. The type does not separate a
    /// prefab asset from a scene instance, so which is which depends only on what gets assigned.
    /// </summary>
    [System.NonSerialized]
    public GameObject goNicsPrefab;				//ゲートの看板

    [System.NonSerialized]
    public GameObject goNics;					//ゲートの看板

    /// <summary>
    /// The eye parent object and its sprite animation component are kept as two fields. Both have
    /// to be assigned before the animation is reached through uisaNicsEye.
    /// </summary>
    [System.NonSerialized]
    public GameObject goNicsEye;				//ゲートの看板目のアニメーション用　親用

    [System.NonSerialized]
    public UISpriteAnimation uisaNicsEye;		//ゲートの看板目のアニメーション用　アニメーション用

    [System.NonSerialized]
    public GameButtonManager gbmNics;			//ゲートの看板

    /// <summary>
    /// The right and left hand objects are separate references with no sprite or collider fields of
    /// their own.
    /// </summary>
    [System.NonSerialized]
    public GameObject goNicsHandRight;			//ゲートの看板右手　化け用

    [System.NonSerialized]
    public GameObject goNicsHandLeft;			//ゲートの看板左手　化け用

    [System.NonSerialized]
    public GameObject goGate;
    #endregion ゲートの場所

    #region 木陰の場所
    /// <summary>
    /// The gate panel group below mixes GameObjects with their sprite, collider and button script
    /// fields. Only the cover has all four kinds declared.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmGatePanel;			//木陰シーンの左右隠れスライドものゲート下部ボタンパネルの後ろ

    [System.NonSerialized]
    public GameObject goZmGatePanelCover;		//木陰シーンのゲート上部スライドパネル右部緑ボタンパネルの上

    [System.NonSerialized]
    public UISprite uisZmGatePanelCover;		//木陰シーンのゲート部緑ボタンパネルアイコン群

    [System.NonSerialized]
    public BoxCollider bcZmGatePanelCover;		//木陰シーンのゲート上部スライドパネル右部緑ボタンコライダー用

    [System.NonSerialized]
    public GameButtonManager gbmZmGatePanelCover;	//木陰シーンのゲート上部スライドパネル右部緑ボタンGBMスクリプト用

    [System.NonSerialized]
    public GameObject goZmGatePanelLock;		//木陰シーンのゲート右部緑ボタンパネルのロック画像用

    [System.NonSerialized]
    public UISprite uisZmGatePanelLock;			//木陰シーンのゲート上部スライドパネル右部緑ボタンパネルのロック画像用アイコン群

    /// <summary>
    /// goGatePanelLock and uisGatePanelLock form a second lock image pair beside goZmGatePanelLock
    /// and uisZmGatePanelLock; the four fields are independent of each other.
    /// </summary>
    [System.NonSerialized]
    public GameObject goGatePanelLock;			//木陰シーンのゲート上部スライドパネル右部緑ボタンパネルのロック画像用

    [System.NonSerialized]
    public UISprite uisGatePanelLock;			//木陰シーンのゲート上部スライドパネル右部緑ボタンパネルのロック画像用アイコン群

    [System.NonSerialized]
    public GameObject goPanelLever;				//木陰シーンのゲート上部緑ボタンパネル中央

    [System.NonSerialized]
    public UISprite uisPanelLever;				//木陰シーンのゲート上部緑ボタンパネル中央アイコン群

    [System.NonSerialized]
    public GameObject goPanelBule;				//木陰シーンのゲート上部スライドパネル右部緑ボタンパネルの青色パネル

    /// <summary>
    /// Nine panel buttons, numbered 1 to 9, each declared as its own field. The matching sprites
    /// and dial values below use the same numbers.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmGatePanelButton1;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton2;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton3;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton4;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton5;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton6;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton7;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton8;		//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public GameObject goZmGatePanelButton9;		//木陰シーンのゲート上部スライドパネル

    /// <summary>
    /// Nine sprite fields, one for each panel button above with the same number.
    /// </summary>
    [System.NonSerialized]
    public UISprite uisZmGatePanelButton1;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton2;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton3;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton4;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton5;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton6;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton7;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton8;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    [System.NonSerialized]
    public UISprite uisZmGatePanelButton9;		//木陰シーンのゲート上部スライドパネルのアイコン郡

    /// <summary>
    /// Nine dial values, one per panel button with the same number. They have no initializer, so
    /// each starts at 0, and the int type sets no range, so any wrap-around has to happen where a
    /// value is changed.
    /// </summary>
    [System.NonSerialized]
    public int iLockNumberColor1;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor2;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor3;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor4;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor5;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor6;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor7;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor8;				//木陰シーンのゲート上部スライドパネル

    [System.NonSerialized]
    public int iLockNumberColor9;				//木陰シーンのゲート上部スライドパネル

    /// <summary>
    /// goLeverHoleLeft and goLeverHoleRight are separate objects for the two holes; no collider or
    /// button script field is kept for either.
    /// </summary>
    [System.NonSerialized]
    public GameObject goLeverHoleLeft;			//木陰シーンのゲート上部スライドパネルカナバール穴ひねる

    [System.NonSerialized]
    public GameObject goLeverHoleRight;			//木陰シーンのゲート上部スライドパネルカナバール穴壊す
    #endregion 木陰の場所

    #region 樽の場所
    /// <summary>
    /// The barrel group keeps a cover with sprite and button script fields, plus two plain objects
    /// for the lock area.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBarrel;				//木陰の隠された樽を開ければ

    [System.NonSerialized]
    public GameObject goZmBarrelCover;			//木陰の樽開いた後の空適化背景ボタン

    [System.NonSerialized]
    public UISprite uisZmBarrelCover;			//木陰の樽開いた後の空適化背景ボタン用アイコン

    [System.NonSerialized]
    public GameButtonManager gbmZmBarrelCover;	//木陰の樽開いた後の空適化背景ボタンGBM用

    /// <summary>
    /// goZmBarrelLockCollider and goZmBarrelLock are two distinct GameObjects, even though both
    /// relate to the barrel's lock.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBarrelLockCollider;	//木陰の樽の南京錠付近タップ用

    [System.NonSerialized]
    public GameObject goZmBarrelLock;           //木陰隠された樽の南京錠コライダー（南京錠外した後切り替え備ボタン）
    #endregion 樽の場所

    #region 木枠の場所
    [System.NonSerialized]
    public GameObject goZmSignboard;			//木枠の看板部位

    /// <summary>
    /// goZmKinomi, goZmKirikabu, goZmStone and goZmPot are object references only; no sprite,
    /// collider or button script fields are kept for them.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmKinomi;				//木枠 木の実セリフ用化けボタン

    [System.NonSerialized]
    public GameObject goZmKirikabu;				//木枠 切り株セリフ用化けボタン

    [System.NonSerialized]
    public GameObject goZmStone;				//木枠 石化けボタン

    [System.NonSerialized]
    public GameObject goZmPot;					//木枠 植木鉢、石化けボタン

    [System.NonSerialized]
    public GameObject goZmLump;					//木枠 中のるるしばる UI/木枠/
	
	/// <summary>
	/// goLumpOnView is a separate object from goZmLump, so the two can be shown or hidden
	/// independently.
	/// </summary>
	[System.NonSerialized]
    public GameObject goLumpOnView;				//木枠 中のland.objめくれたの下のるるしばるアニメーション用

    [System.NonSerialized]
    public GameObject goZmShelfUpper;			//木枠の棚のカバー

    /// <summary>
    /// The right and left upper covers each have four fields (object, sprite, button script,
    /// collider). They are declared interleaved by kind rather than grouped by side.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmShelfUpperCoverRight;	//木枠の棚のカバー　右タップ

    [System.NonSerialized]
    public UISprite uisZmShelfUpperCoverRight;	//木枠の棚のカバー　右タップ

    [System.NonSerialized]
    public GameObject goZmShelfUpperCoverLeft;	//木枠の棚のカバー　左タップ

    [System.NonSerialized]
    public UISprite uisZmShelfUpperCoverLeft;	//木枠の棚のカバー　左タップ

    [System.NonSerialized]
    public GameButtonManager gbmZmShelfUpperCoverRight;	//木枠の棚のカバー　右GBM

    [System.NonSerialized]
    public GameButtonManager gbmZmShelfUpperCoverLeft;	//木枠の棚のカバー　左GBM

    [System.NonSerialized]
    public BoxCollider bcZmShelfUpperCoverRight;	//木枠の棚のカバー　右コライダー

    [System.NonSerialized]
    public BoxCollider bcZmShelfUpperCoverLeft;	//木枠の棚のカバー　左コライダー

    /// <summary>
    /// goHarigane, goHariganeOnView, goZmPullOutHarigane and goHariganeBg8 are four independent
    /// objects; none of these declarations makes one follow another.
    /// </summary>
    [System.NonSerialized]
    public GameObject goHarigane;				//木枠の棚に入った木ら

	[System.NonSerialized]
    public GameObject goHariganeOnView;			//木枠の棚に入った木ら達たタップコロ（全ての入手後、南京錠外して飛び出す）

    [System.NonSerialized]
    public GameObject goZmShelfUnder;			//木枠の棚下のドライバー付き扉左

    /// <summary>
    /// goDriverCollider is a GameObject only; its collider, if it has one, is not stored in a
    /// BoxCollider field here.
    /// </summary>
    [System.NonSerialized]
    public GameObject goDriverCollider;			//木枠の棚下ドライバー取った後ぶっさされるように、元々は見えてない。

    /// <summary>
    /// The lower covers repeat the upper covers' four-field shape for each side, again interleaved
    /// by kind.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmShelfUnderCoverRight;	//木枠の棚下ドライバー付き扉右

    [System.NonSerialized]
    public UISprite uisZmShelfUnderCoverRight;	// 木枠の棚下ドライバー付き扉右

    [System.NonSerialized]
    public GameObject goZmShelfUnderCoverLeft;	//木枠の棚下ドライバー付き扉左

    [System.NonSerialized]
    public UISprite uisZmShelfUnderCoverLeft;	//木枠の棚下ドライバー付き扉左

    [System.NonSerialized]
    public GameButtonManager gbmZmShelfUnderCoverRight;	//木枠の棚下ドライバー付き扉右

    [System.NonSerialized]
    public GameButtonManager gbmZmShelfUnderCoverLeft;  //木枠の棚下ドライバー付き扉左

    [System.NonSerialized]
    public BoxCollider bcZmShelfUnderCoverRight;	//木枠の棚下ドライバー付き扉右

    [System.NonSerialized]
    public BoxCollider bcZmShelfUnderCoverLeft;      //木枠の棚下ドライバー付き扉左

    /// <summary>
    /// goZmDriver and bcZmDriver pair the object with its BoxCollider field. They must be assigned
    /// together for the collider to be reachable.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmDriver;               //木枠の棚下中ドライバーを拡大したコライダー

    [System.NonSerialized]
    public BoxCollider bcZmDriver; //木枠の棚下中ドライバーを拡大したコライダー

    /// <summary>
    /// The road button keeps an object, a sprite and a collider but no button script field.
    /// </summary>
    [System.NonSerialized]
    public GameObject goRoad;           //道ボタン

    [System.NonSerialized]
    public UISprite uisRoad;            //道ボタン

    [System.NonSerialized]
    public BoxCollider bcRoad;           //道ボタン
    #endregion 木枠の場所

    #region 物置の場所
    /// <summary>
    /// The post cover group follows the full pattern (object, sprite, button script, collider),
    /// while goZmPost itself is an object reference only.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmPost;					//ポストに入る扉

    [System.NonSerialized]
    public GameObject goZmPostCover;			//ポストに入る扉閉じ背景

    [System.NonSerialized]
    public UISprite uisZmPostCover;				//ポストに入る扉閉じ背景用アイコン群

    [System.NonSerialized]
    public GameButtonManager gbmZmPostCover;	//ポストに入る扉閉じ背景のGBM用

    [System.NonSerialized]
    public BoxCollider bcZmPostCover;			//ポストに入る扉閉じ背景のコライダー用

    /// <summary>
    /// goPostNob, goZmPlanter and goZmWallBg5 are plain object references that stand alone, without
    /// component fields.
    /// </summary>
    [System.NonSerialized]
    public GameObject goPostNob;				//蝶番にセットするねじ

    [System.NonSerialized]
    public GameObject goZmPlanter;				//バールをセットした後の扉が上がって以下略

    [System.NonSerialized]
    public GameObject goZmWallBg5;				//物置、蝶番を外した後丸っきり変わる背景

    /// <summary>
    /// goZmBoxBg6 and goZmBoxBg6Open are two separate objects for the closed and opened lid, so
    /// both exist as references at once.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBoxBg6;				//物置、木箱の取っ手付き蓋

    [System.NonSerialized]
    public GameObject goZmBoxBg6Open;			//物置、木箱の取っ手付き蓋が外れた後

    /// <summary>
    /// The red can panel pairs goZmPanelBg6 with a cover that has sprite, button script and
    /// collider fields.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmPanelBg6;				//物置、オイル缶に隠された赤錆び空き缶画像赤錆び空き缶カバー付き

    [System.NonSerialized]
    public GameObject goZmPanelBg6Cover;		//物置、オイル缶に隠された赤錆び空き缶カバー

    [System.NonSerialized]
    public UISprite uisZmPanelBg6Cover;			//物置、オイル缶に隠された赤錆び空き缶カバーアイコン群

    [System.NonSerialized]
    public GameButtonManager gbmZmPanelBg6Cover;	//物置、オイル缶に隠された赤錆び空き缶カバーGBMスクリプト用

    [System.NonSerialized]
    public BoxCollider bcZmPanelBg6Cover;		//物置、オイル缶に隠された赤錆び空き缶カバーコライダー用

    [System.NonSerialized]
    public GameObject goHandleOnPanel;          //物置の扉を開けた後のぶっさし流ハンドルボタン
    #endregion 物置の場所

    #region 水家の場所
    /// <summary>
    /// goSuisya, goWater and goWater2 are three independent references. goWater2 has its own field
    /// even though its comment matches goSuisya's.
    /// </summary>
    [System.NonSerialized]
    public GameObject goSuisya;					//水家のドア全体

    [System.NonSerialized]
    public GameObject goWater;					//水家のドア横に見える水源タキ

    [System.NonSerialized]
    public GameObject goWater2;					//水家のドア全体

    /// <summary>
    /// goBoard has no comment and is a plain object reference that starts null.
    /// </summary>
    [System.NonSerialized]
    public GameObject goBoard;
    #endregion 水家の場所

    /// <summary>
    /// The shelf cover group follows the full four-field pattern, while goZmShelfBg7 is an object
    /// reference only.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmShelfBg7;				//扉のないシェルフに板を押し込んだ後切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmShelfCover;			//扉のないシェルフのカバー

    [System.NonSerialized]
    public UISprite uisZmShelfCover;			//扉のないシェルフのカバーアイコン群

    [System.NonSerialized]
    public GameButtonManager gbmZmShelfCover;	//扉のないシェルフのカバーGBMスクリプト用

    [System.NonSerialized]
    public BoxCollider bcZmShelfCover;			//扉のないシェルフのカバーコライダー用

    /// <summary>
    /// goOilCover and goOilCanCollider are separate objects; the collider one is a GameObject
    /// field, not a BoxCollider.
    /// </summary>
    [System.NonSerialized]
    public GameObject goOilCover;				//物置のドアを開けた後にあるオイル缶付きドアから丸っきり切り替え備ボタン

    [System.NonSerialized]
    public GameObject goOilCanCollider;         //物置のドアを開けた後にあるオイル缶付きドアから丸っきり切り替え備ボタンのタップ

    [System.NonSerialized]
    public GameObject goZmWallShelf;			//物置のオイル缶キになってタイル棚鍵

    /// <summary>
    /// The wall shelf right and left covers each have object, sprite, button script and collider
    /// fields, declared grouped by kind.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmWallShelfCoverRight;	//オイル缶キになってタイル棚鍵右部カバー

    [System.NonSerialized]
    public UISprite uisZmWallShelfCoverRight;	//オイル缶キになってタイル棚鍵右部カバーアイコン郡

    [System.NonSerialized]
    public GameObject goZmWallShelfCoverLeft;	//オイル缶キになってタイル棚鍵左部カバー

    [System.NonSerialized]
    public UISprite uisZmWallShelfCoverLeft;	//オイル缶キになってタイル棚鍵左部カバーアイコン郡

    [System.NonSerialized]
    public GameButtonManager gbmZmWallShelfCoverRight;	//オイル缶キになってタイル棚鍵右部カバーGBMスクリプト用

    [System.NonSerialized]
    public GameButtonManager gbmZmWallShelfCoverLeft;	//オイル缶キになってタイル棚鍵左部カバーGBMスクリプト用

    [System.NonSerialized]
    public BoxCollider bcZmWallShelfCoverRight;	//オイル缶キになってタイル棚鍵右部カバーコライダー用

    [System.NonSerialized]
    public BoxCollider bcZmWallShelfCoverLeft;	//オイル缶キになってタイル棚鍵左部カバーコライダー用

    [System.NonSerialized]
    public GameObject goZmWallShelfLock;		//オイル缶キになってタイル棚鍵

    /// <summary>
    /// Four lock buttons numbered 1 to 4; the sprites and dial values below share those numbers.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmWallShelfLockButton1;	//オイル缶キメインロック

    [System.NonSerialized]
    public GameObject goZmWallShelfLockButton2;	//オイル缶キメインロック

    [System.NonSerialized]
    public GameObject goZmWallShelfLockButton3;	//オイル缶キメインロック

    [System.NonSerialized]
    public GameObject goZmWallShelfLockButton4;	//オイル缶キメインロック

    [System.NonSerialized]
    public UISprite uisZmWallShelfLockButton1;	//オイル缶キメインロックアイコン群

    [System.NonSerialized]
    public UISprite uisZmWallShelfLockButton2;	//オイル缶キメインロックアイコン群

    [System.NonSerialized]
    public UISprite uisZmWallShelfLockButton3;	//オイル缶キメインロックアイコン群

    [System.NonSerialized]
    public UISprite uisZmWallShelfLockButton4;	//オイル缶キメインロックアイコン群

    /// <summary>
    /// Four dial values for the wall shelf lock. They have no initializer, so each starts at 0, and
    /// their range is not limited by the declaration.
    /// </summary>
    [System.NonSerialized]
    public int iLockNumberAlphabet1;			//オイル缶キメインロック

    [System.NonSerialized]
    public int iLockNumberAlphabet2;			//オイル缶キメインロック

    [System.NonSerialized]
    public int iLockNumberAlphabet3;			//オイル缶キメインロック

    [System.NonSerialized]
    public int iLockNumberAlphabet4;			//オイル缶キメインロック

    [System.NonSerialized]
    public GameObject goZmPaper;                //オイル缶キになってタイル棚鍵の中の赤錆び空き缶を押すメモ用紙


    #region 物置の場所
    /// <summary>
    /// Of the two pull-out covers, only the under cover has a button script field; the upper cover
    /// is an object reference only.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmPullOut;				//ぶっさし流ハンドルをセにボタン

    [System.NonSerialized]
    public GameObject goZmPullOutUpperCover;	//ぶっさし流ハンドルをセにボタン、カバー取れた上部

    [System.NonSerialized]
    public GameObject goZmPullOutUnderCover;	//ぶっさし流ハンドルをセにボタン、カバー取れた下部

    [System.NonSerialized]
    public GameButtonManager gbmZmPullOutUnderCover;	//ぶっさし流ハンドルをセにボタン、カバー取れた下部GBMスクリプト用

    [System.NonSerialized]
    public GameObject goZmPullOutLock;			//ぶっさし流ハンドルをセにボタン、カバー取れた下部、ロック解除アニメーションボタン

    [System.NonSerialized]
    public GameObject goZmPullOutHarigane;      //ぶっさし流ハンドルをセにボタン、カバー取れた後にセットされ鏑木

    [System.NonSerialized]
    public GameObject goHariganeBg8;            //背景8の小箱に収められている鏑木

    /// <summary>
    /// goDoorLockClider is a GameObject field, not a collider component field.
    /// </summary>
    [System.NonSerialized]
    public GameObject goDoorLockClider;			//背景8のシェルフの取っ手のＨＯＬＥ

    [System.NonSerialized]
    public GameObject goZmDoorLockBg8;			//背景8の

    /// <summary>
    /// Three door lock buttons numbered 1 to 3; the sprites and ints below use the same numbers.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmDoorLockBg8Button1;	//背景8の

    [System.NonSerialized]
    public GameObject goZmDoorLockBg8Button2;	//背景8の

    [System.NonSerialized]
    public GameObject goZmDoorLockBg8Button3;	//背景8の

    [System.NonSerialized]
    public UISprite uisZmDoorLockBg8Button1;	//背景8の

    [System.NonSerialized]
    public UISprite uisZmDoorLockBg8Button2;	//背景8の

    [System.NonSerialized]
    public UISprite uisZmDoorLockBg8Button3;	//背景8の

    /// <summary>
    /// Three door lock values that start at 0, with no range set by the int type.
    /// </summary>
    [System.NonSerialized]
    public int iDoorLockNumber1;				//背景8の

    [System.NonSerialized]
    public int iDoorLockNumber2;				//背景8の

    [System.NonSerialized]
    public int iDoorLockNumber3;				//背景8の

    #endregion 物置の場所

    #region 木陰の場所
    [System.NonSerialized]
    public GameObject goZmWindow;				//物置、木陰の壁形シェルフに鏑木挿す

    [System.NonSerialized]
    public GameObject goOpenGlass;              //物置、木陰にメモ用紙を見た後の切り替え

    /// <summary>
    /// bcZmWindow holds a BoxCollider under the goZmWindow stem, while the sprite and button script
    /// fields use the goZmWindowGlass stem.
    /// </summary>
    [System.NonSerialized]
    public BoxCollider bcZmWindow;				//物置、木陰にメモ用紙を見た後の切り替えのコライダー

    [System.NonSerialized]
    public GameObject goZmWindowGlass;			//物置、木陰にメモ用紙を見た後の切り替え備

    [System.NonSerialized]
    public UISprite uisZmWindowGlass;			//物置、木陰にメモ用紙を見た後の切り替え　備アイコン群

    [System.NonSerialized]
    public GameButtonManager gbmZmWindowGlass;	//物置、木陰にメモ用紙を見た後の切り替え　備GBMスクリプト用
    #endregion 木陰の場所

    #region 衛兵小屋の場所
    [System.NonSerialized]
    public GameObject goZmSuisya;					//衛兵小屋の水車の中

    /// <summary>
    /// The box object and its sprite field form a pair. The two screws below are plain objects
    /// without sprite or collider fields.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmSuisyaBox;				//衛兵小屋の中の水車内のハンドルを外した後の小箱

    [System.NonSerialized]
    public UISprite uisZmSuisyaBox;					//衛兵小屋の中の水車内のハンドルを外した後の小箱のアイコン郡

    [System.NonSerialized]
    public GameObject goZmSuisyaBoxScrew1;			//ドライバーで開けるネジ

    [System.NonSerialized]
    public GameObject goZmSuisyaBoxScrew2;			//ドライバーで開けるネジ

    /// <summary>
    /// goZmTsubo and goZmTsuboYogore are separate objects, so the two states are held as two
    /// references rather than as a sprite swap on one.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmTsubo;					//衛兵小屋の中の水車から落ちてくる水を受けるというとかいうと

    [System.NonSerialized]
    public GameObject goZmTsuboYogore;				//ぶった切って中のガチやを取り除かれた後

    /// <summary>
    /// The lamp and lighting objects here are four separate references: goZmBg10Lamp, goLight,
    /// goLightingLamp and goZmLightingLamp.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBg10Lamp;					//衛兵小屋の照明をOFFにしているブレイカーを曾同してもゆるた、文字の浮かび上っていない授電さられている場所

    [System.NonSerialized]
    public GameObject goLight;						//ブレイカーを曾同し照明がつき文字が浮かびあがってくるアニメーション

    [System.NonSerialized]
    public GameObject goLightingLamp;               //ブレイカーON時に背景のフィラメントが白に変わるアニメーション用オブジェ

    [System.NonSerialized]
    public GameObject goZmLightingLamp;             //ブレイカーON時に背景のフィラメントに隠れていたキを取得可能になるコライダーのみのボタン

    /// <summary>
    /// goZmBreaker is an object reference only. The cover below has the full set of sprite, button
    /// script and collider fields.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBreaker;					//衛兵部屋の照明をONにするブレイカー文字が読めぬ

    [System.NonSerialized]
    public GameObject goZmBreakerCover;				//衛兵部屋の照明をONにするブレイカーを抑器に載せカバーを外してみた3枚とも最上段に上げたばいとこのボタン

    [System.NonSerialized]
    public UISprite uisZmBreakerCover;				//↑ボタンアイコン

    [System.NonSerialized]
    public GameButtonManager gbmZmBreakerCover;		//↑ボタンGBMSCRIPT

    [System.NonSerialized]
    public BoxCollider bcZmBreakerCover;			//↑ボタンコライダー

    /// <summary>
    /// Breaker bars 1 to 4 each pair an object with a sprite. Only the first bar has a descriptive
    /// comment on its sprite field.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBreakerBar1;				//最上段の文○浮かび上がる

    [System.NonSerialized]
    public UISprite uisZmBreakerBar1;				//最上段の文○浮かび上がるアイコン群

    [System.NonSerialized]
    public GameObject goZmBreakerBar2;				// 衛兵部屋の照明をONにするブレイカー文字が読めぬ

    [System.NonSerialized]
    public UISprite uisZmBreakerBar2;

    [System.NonSerialized]
    public GameObject goZmBreakerBar3;				// 衛兵部屋の照明をONにするブレイカー文字が読めぬ

    [System.NonSerialized]
    public UISprite uisZmBreakerBar3;

    [System.NonSerialized]
    public GameObject goZmBreakerBar4;				// 衛兵部屋の照明をONにするブレイカー文字が読めぬ

    [System.NonSerialized]
    public UISprite uisZmBreakerBar4;

    #region 衛兵小屋の場所
    [System.NonSerialized]
    public GameObject goBg10Shelf;						//十段BOX（背景Bg10）

    [System.NonSerialized]
    public GameObject goBg10ShelfCover;					//十段BOXカバー

    [System.NonSerialized]
    public GameObject goBg10ShelfTyotsugai;				//十段BOX右扉

    /// <summary>
    /// goShelfScrew1 and goShelfScrew2 are distinct from goZmShelfScrew1 and goZmShelfScrew2
    /// further down, so there are four screw-related objects in all.
    /// </summary>
    [System.NonSerialized]
    public GameObject goShelfScrew1;					//Bg10トライバーでなければ開かないネジ

    [System.NonSerialized]
    public GameObject goShelfScrew2;					//Bg10トライバーでなければ開かないネジ

    [System.NonSerialized]
    public GameObject goZmBg10Shelf;					//十段BOXが開いた後切り替え備ボタン（背景Bg10）

    [System.NonSerialized]
    public GameObject goZmBg10ShelfCover;				//Bg10十段BOXが開いた後の切り替え備ボタンカバー

    [System.NonSerialized]
    public GameObject goZmBg10ShelfTyotsugai;			//Bg10十段BOXが開いた後の切り替え備ボタン右の扉化添て無照メ

    [System.NonSerialized]
    public GameObject goZmShelfScrew1;					//Bg10トライバーでなければ開かないネジ抜いた後の角穴タップようボタン

    [System.NonSerialized]
    public GameObject goZmShelfScrew2;          //Bg10トライバーでなければ開かないネジ抜いた後の角穴タップようボタン

    /// <summary>
    /// bScrew1OffFlg, bScrew2OffFlg and bShelfBg10GetFlg have no initializer; as bool fields they
    /// still start false.
    /// </summary>
    [System.NonSerialized]
    public bool bScrew1OffFlg;					//Bg10ドライバーで抜いたネジのせっと

    [System.NonSerialized]
    public bool bScrew2OffFlg;					//Bg10ドライバーで抜いたネジのせっと

    [System.NonSerialized]
    public bool bShelfBg10GetFlg;				//Bg10切り替えボタン内にある鍵取得後の鍵がなくなる切り替えボタンセット

    /// <summary>
    /// goZmBag, goZmFirePlace, goZmTakigi and goBedCover are plain object references that start
    /// null.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmBag;					//鍵をとると鞄開いて鍵入るアニメーション

    [System.NonSerialized]
    public GameObject goZmFirePlace;            //衛兵小屋雑布取得後の雑布の押し込み

    [System.NonSerialized]
    public GameObject goZmTakigi;				//衛兵小屋雑布取得後の雑布で照らされた薪、重課になる

    [System.NonSerialized]
    public GameObject goBedCover;				//ネジを抜くと落ちてくるベッドカバー
    #endregion 衛兵小屋の場所
    #endregion

    #region 鞄
    /// <summary>
    /// Bag items 1 to 6 each have four fields in this region: object, button script, image object
    /// and image sprite. Items 7 to 9 keep the same four in the earlier region.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmItem1;                //アイテム1　切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmItem2;                //アイテム2　切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmItem3;                //アイテム3　切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmItem4;                //アイテム4　切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmItem5;                //アイテム5　切り替え備ボタン

    [System.NonSerialized]
    public GameObject goZmItem6;                //アイテム6　切り替え備ボタン

    [System.NonSerialized]
    public GameButtonManager gbmZmItem1;                //アイテム1GBMスクリプト

    [System.NonSerialized]
    public GameButtonManager gbmZmItem2;                //アイテム2GBMスクリプト

    [System.NonSerialized]
    public GameButtonManager gbmZmItem3;                //アイテム3GBMスクリプト

    [System.NonSerialized]
    public GameButtonManager gbmZmItem4;                //アイテム4GBMスクリプト

    [System.NonSerialized]
    public GameButtonManager gbmZmItem5;                //アイテム5GBMスクリプト

    [System.NonSerialized]
    public GameButtonManager gbmZmItem6;                //アイテム6GBMスクリプト

    /// <summary>
    /// Each image object is followed by its sprite field with the same number. Both have to be
    /// assigned before the sprite is reached through its field.
    /// </summary>
    [System.NonSerialized]
    public GameObject goZmItem1Img;                //切り替え備ボタン、アイテム1画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem1Img;                //切り替え備ボタン、アイテム1画像表示用アイコン群

    [System.NonSerialized]
    public GameObject goZmItem2Img;                //切り替え備ボタン、アイテム2画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem2Img;                //切り替え備ボタン、アイテム2画像表示用アイコン群

    [System.NonSerialized]
    public GameObject goZmItem3Img;                //切り替え備ボタン、アイテム3画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem3Img;                //切り替え備ボタン、アイテム3画像表示用アイコン群

    [System.NonSerialized]
    public GameObject goZmItem4Img;                //切り替え備ボタン、アイテム4画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem4Img;                //切り替え備ボタン、アイテム4画像表示用アイコン群

    [System.NonSerialized]
    public GameObject goZmItem5Img;                //切り替え備ボタン、アイテム5画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem5Img;                //切り替え備ボタン、アイテム5画像表示用アイコン群

    [System.NonSerialized]
    public GameObject goZmItem6Img;                //切り替え備ボタン、アイテム6画像表示用（真シナリオ切り替え）

    [System.NonSerialized]
    public UISprite uisZmItem6Img;                //切り替え備ボタン、アイテム6画像表示用アイコン群

    /// <summary>
    /// goZmItemAtlas and goHintAtlas are serialized and set in the Inspector, like the nine
    /// numbered item atlas fields.
    /// </summary>
    public GameObject goZmItemAtlas;
    public GameObject goHintAtlas;
    #endregion 鞄

    #region 南京錠一式
    /// <summary>
    /// goLeftLock and goZmLeftLock are independent objects; the left lock's dials are numbered 1 to
    /// 4 below.
    /// </summary>
    [System.NonSerialized]
    public GameObject goLeftLock;
    [System.NonSerialized]
    public GameObject goZmLeftLock;//衛兵詰所にある南京錠の番犬の頭を

    /// <summary>
    /// Four left dial values that start at 0, each matching the object and sprite with the same
    /// number below.
    /// </summary>
    [System.NonSerialized]
    public int iLockNumberLeft1;

    [System.NonSerialized]
    public int iLockNumberLeft2;

    [System.NonSerialized]
    public int iLockNumberLeft3;

    [System.NonSerialized]
    public int iLockNumberLeft4;

    [System.NonSerialized]
    public GameObject goZmLockNumLeft1;

    [System.NonSerialized]
    public GameObject goZmLockNumLeft2;

    [System.NonSerialized]
    public GameObject goZmLockNumLeft3;

    [System.NonSerialized]
    public GameObject goZmLockNumLeft4;

    [System.NonSerialized]
    public UISprite uisZmLockNumLeft1;//衛兵詰所にある南京錠の番犬の頭を

    [System.NonSerialized]
    public UISprite uisZmLockNumLeft2;

    [System.NonSerialized]
    public UISprite uisZmLockNumLeft3;

    [System.NonSerialized]
    public UISprite uisZmLockNumLeft4;

    /// <summary>
    /// goRightLock and goZmRightLock are independent objects; the right lock's dials are numbered 1
    /// to 5 below.
    /// </summary>
    [System.NonSerialized]
    public GameObject goRightLock;        //衛兵詰所にある南京錠の番犬の頭を

    [System.NonSerialized]
    public GameObject goZmRightLock;      //衛兵詰所にある南京錠の番犬の頭を

    /// <summary>
    /// Five right dial values that start at 0, matched by number to the objects and sprites below.
    /// </summary>
    [System.NonSerialized]
    public int iLockNumber1;

    [System.NonSerialized]
    public int iLockNumber2;

    [System.NonSerialized]
    public int iLockNumber3;

    [System.NonSerialized]
    public int iLockNumber4;

    [System.NonSerialized]
    public int iLockNumber5;

    [System.NonSerialized]
    public GameObject goZmLockNum1;

    [System.NonSerialized]
    public GameObject goZmLockNum2;

    [System.NonSerialized]
    public GameObject goZmLockNum3;

    [System.NonSerialized]
    public GameObject goZmLockNum4;

    [System.NonSerialized]
    public GameObject goZmLockNum5;

    [System.NonSerialized]
    public UISprite uisZmLockNum1;

    [System.NonSerialized]
    public UISprite uisZmLockNum2;

    [System.NonSerialized]
    public UISprite uisZmLockNum3;

    [System.NonSerialized]
    public UISprite uisZmLockNum4;

    [System.NonSerialized]
    public UISprite uisZmLockNum5;

    /// <summary>
    /// BoxCollider fields for the right lock dials, numbered from 1. No left lock dial has a
    /// collider field.
    /// </summary>
    [System.NonSerialized]
    public BoxCollider bcZmLockNum1;

    [System.NonSerialized]
    public BoxCollider bcZmLockNum2;

    [System.NonSerialized]
    public BoxCollider bcZmLockNum3;

    [System.NonSerialized]
    public BoxCollider bcZmLockNum4;

    #endregion 南京錠一式

    #region スタート時フェードイン
    /// <summary>
    /// The start screen container, title, title sprite and load display are four separate
    /// references; none is serialized.
    /// </summary>
    [System.NonSerialized]
    public GameObject goStageStart;             //開始時コンテナ

    [System.NonSerialized]
    public GameObject goStageStartTitle;        // 開始時出る表示用

    [System.NonSerialized]
    public UISprite uisStageStart;              // 開始時出る表示用

    [System.NonSerialized]
    public GameObject goStageStartLoad;         //　読み込み時の表示用

    #endregion スタート時フェードイン

    #region ズーム時専用黒背景
    /// <summary>
    /// bZoomFlg starts false on each run and is a plain public bool, so any script with this
    /// GameManager can change it.
    /// </summary>
    [System.NonSerialized]
    public bool bZoomFlg = false;

    /// <summary>
    /// goWhite and uisBlack are declared as a pair for the zoom background, although their name
    /// stems differ.
    /// </summary>
    [System.NonSerialized]
    public GameObject goWhite;					//ズーム時専用黒背景

    [System.NonSerialized]
    public UISprite uisBlack;					//ズーム時専用黒背景　ズーム挿し替え用
    #endregion ズーム時専用黒背景

    #region シナリオ別ロード画面
    /// <summary>
    /// The load screen main object pairs with a collider, a button script and a UIAtlas field. The
    /// atlas is a separate reference that is not derived from the object.
    /// </summary>
    [System.NonSerialized]
    public GameObject goBg;                     //ロード中メイン場所

    [System.NonSerialized]
    public BoxCollider bcBg;					//ロード中メイン場所

    [System.NonSerialized]
    public GameButtonManager gbmBg;				//ロード中メイン場所

    [System.NonSerialized]
    public UIAtlas uiaBg;						//ロード中メイン場所

    [System.NonSerialized]
    public GameObject goFrame;					//ロード背景となる部分の枠の画像

    /// <summary>
    /// Has no initializer and is not serialized, so the index is 0 until assigned; 0 is also a
    /// valid first array index.
    /// </summary>
    [System.NonSerialized]
    public int iHintStartIndex;					//ロード時指定されている場所に向かったりした時のデフォルト指定インデックス
    /// <summary>
    /// Protected, so subclasses can read it. Unity serializes only public or [SerializeField]
    /// fields, so it is not saved and starts at 0f.
    /// </summary>
    protected float fBlinkTime;
    #endregion ロード画面

    #region window delta hight/width
    /// <summary>
    /// Width and Height are private ints that start at 0. Unity does not serialize them, so they
    /// hold real values only after runtime code sets them.
    /// </summary>
    private int Width;                  //デバイスの横解像度

    private int Height;                 //デバイスの縦解像度

    /// <summary>
    /// Rect is a struct, so rect1 is never null; until assigned it is the all-zero rectangle.
    /// </summary>
    private Rect rect1;                 //デバイスの解像度設置用
    #endregion

    #region プレハブロード用
    /// <summary>
    /// goLoadPrefab and resObj are two separate references, both null until assigned.
    /// </summary>
    [System.NonSerialized]
    public GameObject goLoadPrefab;             //プレハブ読み込み用プレビュー

    [System.NonSerialized]
    public GameObject resObj;					//プレハブ読み込み用プレビュー
    #endregion プレハブロード用

    #region パネル画面呼び出し先配列用
    [System.NonSerialized]
    public GameObject goPanelObj;				//パネル画面数式読み込み用

    /// <summary>
    /// Starts at 0 on each run. The panel fields above are numbered from 1, so 0 names none of
    /// them.
    /// </summary>
    [System.NonSerialized]
    public int prevPanelViewNumber;              //パネル画面数式読み込み用、参照シーンへ導く
    #endregion パネル画面呼び出し先配列用

    #region アトラス移し替え用
    /// <summary>
    /// Nine private atlas fields, numbered 1 to 9. They are not serialized and start null, so each
    /// is usable only after runtime code assigns it.
    /// </summary>
    private UIAtlas newAtlas1;					//背景アトラス
    private UIAtlas newAtlas2;					//背景アトラス2
    private UIAtlas newAtlas3;					//背景アトラス3
    private UIAtlas newAtlas4;					//背景アトラス4
    private UIAtlas newAtlas5;					//背景アトラス5
    private UIAtlas newAtlas6;					//背景アトラス6
    private UIAtlas newAtlas7;					//背景アトラス7
    private UIAtlas newAtlas8;					//背景アトラス8
    private UIAtlas newAtlas9;					//背景アトラス9
    #endregion アトラス移し替え用

    #region ズーム専用背景移し替え用
    /// <summary>
    /// Private and not serialized, so only this class can set it, and it starts null.
    /// </summary>
    private GameObject goZmBgLoad;				//参照されるシーン先のズーム専用背景指定用
    #endregion ズーム専用背景移し替え用

    #region ターゲットへ移動用
    /// <summary>
    /// Private GameObject reference named targtObj that starts null; no other class can assign it.
    /// </summary>
    private GameObject targtObj;				// 画像との連動話すための名前つきゲームオブジェを先に定義
    #endregion ターゲットへ移動用

    #region 使用されているオブジェ定義

    /// <summary>
    /// HelpPanel and resHelpPanel are two private references. Both start null and can be set only
    /// from inside the class.
    /// </summary>
    private GameObject HelpPanel;               //help時に使用する黒い窓（文字表示）

    private GameObject resHelpPanel;			//help時に使用する黒い窓（文字表示））

    #endregion 使用されているオブジェ定義

    #region ストーリー開始時タッチ機能防止用
    /// <summary>
    /// Private field separate from the public, serialized goUIPanel. It is not serialized, so it
    /// starts null and can be set only inside the class.
    /// </summary>
    private GameObject UIPanel;                 //ストーリー開始時にタッチ出来ないように防ぐ用
    #endregion ストーリー開始時タッチ機能防止用

    #region フラグ
    
    /// <summary>
    /// Private int that starts at 0 and is not serialized, so each new component begins counting
    /// from 0.
    /// </summary>
    private int itapCnt;						// リアルタッチ間隔専用用
    #endregion
}
