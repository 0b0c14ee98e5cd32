/*
 * Runs the game's conversation and hint screens on NGUI. Awake loads up to four CSV text assets
 * into string grids. A start call then builds a speech bubble, a footer tap button and per-slot
 * character body, face, eye and hand objects from Resources prefabs, and shows one grid row. Each
 * footer tap goes to FrameTap or FrameTapSolo, which move a row counter forward until the current
 * row's end column reads "End". EndTalking then destroys everything it built and runs follow-up
 * actions chosen by GameinfoScript.challengeStageNum and the last row index. A separate hint panel
 * pages through the hint grid through GameManager.iHintStartIndex, sharing the text label field
 * and the movement flag with the talk code.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// イベント(トーク)管理クラス
/// </summary>
public class TalkingFrameManager : MonoBehaviour
{
    private GameObject masterObj;
    /// <summary>
    /// Object that GameManager and the current stage or gallery component are fetched from. It must
    /// be assigned in the Inspector, because Awake dereferences it straight away.
    /// </summary>
    public GameObject goMngBoj;             // GameManageというスクリプトをアタッチした更新、スクリプトを作動させるオブジェクトを宣言
    /// <summary>
    /// Set in Awake and read by almost every method, which toggle its bMoveOKFlg, footer,
    /// menu-black and serif-footer members.
    /// </summary>
    protected GameManager gameManagerObj;
    /// <summary>
    /// Start fills only the stage field that matches challengeStageNum, so all the others stay
    /// null. EndTalking calls a stage field only inside that stage's branch, but FrameTap calls
    /// Stg3Obj whenever column 9 holds a question code.
    /// </summary>
    protected Stage1 Stg1Obj;
    protected Stage2 Stg2Obj;
    protected Stage3 Stg3Obj;
    protected Stage4 Stg4Obj;
    protected Stage5 Stg5Obj;
    protected Stage6 Stg6Obj;
    protected Stage7 Stg7Obj;
    /// <summary>
    /// Filled in Start only when GameManager.bGalleryFlg is set. EndTalking then hands control to
    /// its EndTalking instead of running any stage branch.
    /// </summary>
    protected GalleryScene GallerySceneObj;

    /// <summary>
    /// Parent for the character, eye, hand and hint prefabs. The bubble and serif footer go under
    /// gameManagerObj.goUIPanel instead.
    /// </summary>
    public GameObject goUIPanel;               // GameSceneでのパネル

    private GameObject goLoadPrefab;                // 自身でロードするプレハブをいれる用変数

    // キャラクターを入れるための変数
    [HideInInspector] public GameObject goTalkPerson1;                     // トーク君１用変数
    /// <summary>
    /// Its spriteName is set to "Chara_"+name for full frames or "TextChara_"+name for small solo
    /// frames.
    /// </summary>
    [HideInInspector] public UISprite uisTalkPerson1;               // トーク君１用のスプライト入れ変数

    [HideInInspector] public GameObject goTalkPerson2;                     // トーク君２用変数
    [HideInInspector] public UISprite uisTalkPerson2;               // トーク君２用のスプライト入れ変数

    /// <summary>
    /// Child "Face" of the slot 1 body prefab. It shows the row's expression layered over the
    /// FaceDefalut child, which always shows the default face.
    /// </summary>
    [HideInInspector] public GameObject goFace1;                           //  表情用オブジェクト
    [HideInInspector] public UISprite uisFace1;                     // 表情変える用スプライト
    [HideInInspector] public GameObject goFaceDefalut1;                           // 表情変える用オブジェクト
    [HideInInspector] public UISprite uisFaceDefalut1;                     // 表情変える用スプライト

    /// <summary>
    /// Eye prefab for slot 1, created under goUIPanel rather than under the body. callTalkObj and
    /// EndTalking therefore destroy it separately, and while it exists Update drives its blink
    /// timer.
    /// </summary>
    [HideInInspector] public GameObject goEye1;                            //  表情用オブジェクト
    [HideInInspector] public UISprite uisEye1;                      // 表情変える用スプライト
    /// <summary>
    /// Eye animation for slot 1, which WaitForIt pauses at its first frame and later re-enables.
    /// </summary>
    [HideInInspector] public UISpriteAnimation uisaEye1;            // 表情変える用スプライトアニメ


    /// <summary>
    /// Slot 2 counterparts of the slot 1 face and eye objects, filled by the else branch of
    /// callTalkObj.
    /// </summary>
    [HideInInspector] public GameObject goFace2;                           // 表情変える用スプライト
    [HideInInspector] public UISprite uisFace2;                     // 表情変える用スプライト
    [HideInInspector] public GameObject goFaceDefalut2;                           // 表情変える用スプライト
    [HideInInspector] public UISprite uisFaceDefalut2;                     // 表情変える用スプライト

    [HideInInspector] public GameObject goEye2;                            // 表情変える用スプライト
    [HideInInspector] public UISprite uisEye2;                      // 表情変える用スプライト
    [HideInInspector] public UISpriteAnimation uisaEye2;            // 表情変える用スプライトアニメ

    /// <summary>
    /// Hand for slot 1, created lazily by baseChangeHand. callTalkObj destroys it whenever it
    /// rebuilds the slot 1 body.
    /// </summary>
    [HideInInspector] public GameObject goHand1;                            // 手用
    [HideInInspector] public UISprite uisHandGerda;                  // 手用

    /// <summary>
    /// These hand objects are destroyed in EndTalking together with the other parts.
    /// </summary>
    [HideInInspector] public GameObject goHandNicsLeft;                            // 手セット用
    [HideInInspector] public UISprite uisHandNicsLeft;                  // 手セット用変数
    [HideInInspector] public GameObject goHandNicsRight;                           // 手セット用
    [HideInInspector] public UISprite uisHandNicsRight;                 // 手セット用変数

    /// <summary>
    /// Hand for slot 2. baseChangeHand gives this slot a fallback sprite when the given name is
    /// blank.
    /// </summary>
    [HideInInspector] public GameObject goHand2;                            // 手用
    [HideInInspector] public UISprite uisHandQueen;                  // 手用


    // 吹き出し用変数
    public GameObject goSerifPrefab;                // セリフプレハブ用変数
    /// <summary>
    /// Bubble frame made by callSerif. Its children "Name", "NameBg" and "Text" are looked up by
    /// name.
    /// </summary>
    [HideInInspector] public GameObject goSerif;                           // 吹き出しオブジェクト変数
    [HideInInspector] public UISprite uisSerif;                     // 吹き出しスプライト変数

    /// <summary>
    /// Speaker name banner. StartTalking sets it through baseChangeName, and StartTalkingSolo hides
    /// it.
    /// </summary>
    [HideInInspector] public GameObject goName;                            // 「名前」オブジェクト変数
    [HideInInspector] public UISprite uisName;                      // 名前用スプライト変数
    [HideInInspector] public GameObject goNameBg;                          // 名前の後ろのバナーオブジェクト

    /// <summary>
    /// Serializable character settings. In this class only OnDestroy touches them.
    /// </summary>
    [SerializeField]
    public TalkingFrameManager.ClassCharaSetting Zyosyu = new TalkingFrameManager.ClassCharaSetting();
    [SerializeField]
    public TalkingFrameManager.ClassCharaSetting Falao = new TalkingFrameManager.ClassCharaSetting();


    // ヒント用変数
    [System.NonSerialized] public GameObject goHint;                               // ヒントオブジェクト
    [System.NonSerialized] public GameObject goHintMessage;                        // ヒントメッセージオブジェクト
    [System.NonSerialized] public UISprite uisHintMessage;                  // ヒントメッセージスプライト
    private UIAtlas HintAtlas;
    [System.NonSerialized] public  int iHintPageNo = 1;
    /// <summary>
    /// Hint row that was current when the panel opened. moveHintPage uses it as the first page, and
    /// delHintObj writes it back into GameManager.iHintStartIndex.
    /// </summary>
    private int iHintTxtIndex = 0;
    [System.NonSerialized] public  GameObject goSuperHintButton;                   // スーパーヒント用オブジェクト
    [System.NonSerialized] public  GameObject goNextHintButton;                    // ヒントボタン用オブジェクト
    [System.NonSerialized] public  GameButtonManager gbmNextHintButton;            // 戻るボタン用スクリプト変数
    [System.NonSerialized] public  GameObject goBeforeHintButton;                  // 戻るボタン用オブジェクト
    [System.NonSerialized] public  GameButtonManager gbmBeforeHintButton;          // 戻るボタン用スクリプト変数
    /// <summary>
    /// Number of seconds an eye timer must exceed before Update starts WaitForIt.
    /// </summary>
    protected float fClearBlinkTime = 0.6f;
    /// <summary>
    /// Per-eye timers advanced in Update. Whichever eye's WaitForIt starts resets both of them to
    /// zero.
    /// </summary>
    protected float fBlinkTime = 0.0f;
    protected float fBlinkTime2 = 0.0f;
    /// <summary>
    /// Copied from challengeStageNum each time callHint opens the panel.
    /// </summary>
    [System.NonSerialized] public  int nowStage;
    private GameObject goHintImg;

    /// <summary>
    /// Wraps boTalkFlg, which is true while a conversation frame is open. callHint refuses to open
    /// while it is set.
    /// </summary>
    public bool SetGetTalkFlg
    {
        set { boTalkFlg = value; }
        get { return boTalkFlg; }
    }

    // ファイル用の変数
    private string sTmpFileName;        // ファイルの名前的な
    /// <summary>
    /// Main story grid. The columns used are 0 text, 1 and 2 character names, 3 and 4 expressions,
    /// 5 and 6 hands, 7 end marker, 8 speaker slot and 9 question code.
    /// </summary>
    [SerializeField] private TextAsset csvFile; // CSVファイル 
    [SerializeField] private TextAsset csvFileCommon; // Common専用 
    [SerializeField] private TextAsset csvFileItem; // Item専用 
    [SerializeField] private TextAsset csvFileHint; // Hint専用 
    /// <summary>
    /// Left null when the matching asset is unassigned. The talk methods index these grids without
    /// any null check.
    /// </summary>
    public string[,] stLoadText;    // CSVファイル内の文字群を取り出して入れ込むためのstring変数2次元配列変数
    public string[,] stLoadTextCommon;    // Common専用
    public string[,] stLoadTextItem;    // Item専用
    public string[,] stLoadTextHint;    // Hint専用

    // テキスト表示用の変数
    public GameObject goParentObj;                  // テキスト表示用のオブジェクト
    /// <summary>
    /// Label object shared by talk and hint. It is found under the bubble's "Text" or the hint's
    /// "Message", whichever lookup runs while it is null.
    /// </summary>
    public GameObject goTextField;                  // テキスト表示用のオブジェクト
    [System.NonSerialized]
    public   UILabel uLbTextField; 

    /// <summary>
    /// Current row in stLoadText. FrameTap and FrameTapSolo advance it, and EndTalking's stage
    /// checks read its final value.
    /// </summary>
    private int TempTextIndex = 0; // Textカウント用のTemp変数
    /// <summary>
    /// Separate row counters, so Common and Item conversations do not disturb the story position.
    /// </summary>
    private int TempTextIndexCommon = 0; // Commonカウント用のTemp変数
    private int TempTextIndexItem = 0; // Itemカウント用のTemp変数

    private bool boTalkFlg = false;    // 会話中フラグ

    /// <summary>
    /// End-column value read by the latest FrameTapSolo.
    /// </summary>
    private string sEndStr;

    /// <summary>
    /// Drops the references to both character settings. After this runs, Zyosyu and Falao are null.
    /// </summary>
    void OnDestroy()
    {
        Zyosyu.goObject = null;
        Zyosyu = null;
        Falao.goObject = null;
        Falao = null;
    }
    // オブジェクト生成時の初期化設定
    private  void Awake()
    {
        // Looks up the component by its type-name string. If goMngBoj is unassigned this throws,
        // and every later use of gameManagerObj depends on it.
        gameManagerObj = (GameManager)goMngBoj.GetComponent("GameManager");
        

        // CSVファイルを入れ込む
        if (null != csvFile)
        {
            // CSV読み込み
            stLoadText = CSVLoad(csvFile);
        }

        // CSVファイルを入れ込む
        if (null != csvFileCommon)
        {
            // CSV読み込み
            stLoadTextCommon = CSVLoad(csvFileCommon);
        }

        // CSVファイルを入れ込む
        if (null != csvFileItem)
        {
            // CSV読み込み
            stLoadTextItem = CSVLoad(csvFileItem);
        }

        // CSVファイルを入れ込む
        if (null != csvFileHint)
        {
            // CSV読み込み
            stLoadTextHint = CSVLoad(csvFileHint);
        }

        // 変数セット
        InitVariableSet();
    }


    /// <summary>
    /// Runs after Awake, so gameManagerObj is ready. Gallery mode wins over the stage number, and a
    /// stage number outside 1–7 leaves every stage field null.
    /// </summary>
    private void Start()
    {
        if (gameManagerObj.bGalleryFlg)
        {
            GallerySceneObj = (GalleryScene)goMngBoj.GetComponent("GalleryScene");
        }
        else if (GameinfoScript.challengeStageNum == 1)
        {
            Stg1Obj = (Stage1)goMngBoj.GetComponent("Stage1");
        }
        else if (GameinfoScript.challengeStageNum == 2)
        {
            Stg2Obj = (Stage2)goMngBoj.GetComponent("Stage2");
        }
        else if (GameinfoScript.challengeStageNum == 3)
        {
            Stg3Obj = (Stage3)goMngBoj.GetComponent("Stage3");
        }
        else if (GameinfoScript.challengeStageNum == 4)
        {
            Stg4Obj = (Stage4)goMngBoj.GetComponent("Stage4");
        }
        else if (GameinfoScript.challengeStageNum == 5)
        {
            Stg5Obj = (Stage5)goMngBoj.GetComponent("Stage5");
        }
        else if (GameinfoScript.challengeStageNum == 6)
        {
            Stg6Obj = (Stage6)goMngBoj.GetComponent("Stage6");
        }
        else if (GameinfoScript.challengeStageNum == 7)
        {
            Stg7Obj = (Stage7)goMngBoj.GetComponent("Stage7");
        }

    }
    /// <summary>
    /// Ticks the blink timer of each eye that exists. StartCoroutine runs WaitForIt up to its first
    /// yield immediately, so the timers are zeroed in the same frame. A new wait therefore starts
    /// roughly every 0.6 s, and these waits overlap. Each start pauses the animation at frame one,
    /// and each finishing wait re-enables it until the next start pauses it again.
    /// </summary>
    void Update()
    {
        if (goEye1)
        {
            fBlinkTime += Time.deltaTime;
            if (fClearBlinkTime < fBlinkTime)
            {
                // The coroutine is started by its method name, with the eye's animation as the
                // argument.
                StartCoroutine("WaitForIt", uisaEye1);
            }
        }
        if (goEye2)
        {
            fBlinkTime2 += Time.deltaTime;
            if (fClearBlinkTime < fBlinkTime2)
            {
                StartCoroutine("WaitForIt", uisaEye2);
            }
        }
    }

    /// <summary>
    /// Pauses one eye animation, rewinds it, waits a random 6–10 s and then enables it again. Both
    /// checks use Unity's destroyed-object test, because callTalkObj or EndTalking can destroy the
    /// eye during the wait.
    /// </summary>
    private  IEnumerator WaitForIt(UISpriteAnimation uisaTarget)
    {
        if (!uisaTarget)
        {
            yield break;
        }

        // Resets both eyes' timers, not only the timer of the target eye.
        fBlinkTime = 0.0f;
        fBlinkTime2 = 0.0f;

        uisaTarget.enabled = false;

        uisaTarget.ResetToBeginning();

        yield return new WaitForSeconds(Random.Range(6.0f, 10.0f));

        if (!uisaTarget)
        {
            yield break;
        }

        uisaTarget.enabled = true;
    }

    /// <summary>
    /// Turns the slot 1 eye animation on without touching the blink timers.
    /// </summary>
    private  void Blink()
    {
        uisaEye1.enabled = true;
        
    }

    /// <summary>
    /// シナリオ開始処理(オープニングの処理)
    /// </summary>
    /// <param name="TextIndex">開始するCSVの行番号TextIndex</param>
    public  void StartOp(int TextIndex)
    {
        TempTextIndex = TextIndex;
        SetGetTalkFlg = true;
    }


    /// <summary>
    /// シナリオ開始処理(ソロ用)
    /// </summary>
    /// <param name="TextIndex">開始するCSVの行番号TextIndex</param>
    public void StartTalkingSolo(int TextIndex, string fileType)
    {
        // Only "Stg01", "Common" and "Item" store the index. With other story names TempTextIndex
        // keeps the value FrameTapSolo already pre-incremented.
        setTmpTextIndex(TextIndex, fileType);    // インデックス番号セット

        gameManagerObj.callSerifFotter();
        gameManagerObj.goMenuBlack.SetActive(true);

        SetGetTalkFlg = true;

        // Creates or reactivates the footer and the bubble. This must run before the lookup below,
        // because goSerif only exists after it.
        baseSerifProgress();

        // The label is looked up only while goTextField is null. Otherwise the cached label is
        // reused.
        if (!goTextField)
        {
            goTextField = goSerif.transform.FindChild("Text").gameObject;
            uLbTextField = (null != goTextField) ? goTextField.GetComponent("UILabel") as UILabel : null;
        }

        if (fileType == "Common")
        {
            // Common専用
            if (stLoadTextCommon[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadTextCommon[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadTextCommon[TextIndex, 1];
                baseChangeFaceSmall(stLoadTextCommon[TextIndex, 1], stLoadTextCommon[TextIndex, 3], 1);
            }
            // Column 0 is the text of the row.
            ViewText(stLoadTextCommon[TextIndex, 0]);
        }
        else if(fileType == "Item")
        {
            // Item専用
            if (stLoadTextItem[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadTextItem[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadTextItem[TextIndex, 1];
                baseChangeFaceSmall(stLoadTextItem[TextIndex, 1], stLoadTextItem[TextIndex, 3], 1);
            }
            ViewText(stLoadTextItem[TextIndex, 0]);

            // ファイル名入れ込む
            sTmpFileName = fileType;
        }
        else
        {
            // 通常ストーリー
            if (stLoadText[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadText[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadText[TextIndex, 1];
                baseChangeFaceSmall(stLoadText[TextIndex, 1], stLoadText[TextIndex, 3], 1);
            }
            ViewText(stLoadText[TextIndex, 0]);
            // ファイル名入れ込む
            sTmpFileName = fileType;
        }

        // 名前を消す
        goName.SetActive(false);
        goNameBg.SetActive(false);

        // Solo text starts at x -100, while StartTalking places it at x -240.
        goTextField.transform.localPosition = new Vector3(-100.0f, -326.0f, 0.0f);


        // The footer button is handed a method name and arguments. intArgument is reset to 0 after
        // baseSerifProgress has just incremented it.
        gameManagerObj.gbmSerifFotter.functionName = "FrameTapSolo";
        gameManagerObj.gbmSerifFotter.strArgument = fileType;
        gameManagerObj.gbmSerifFotter.intArgument = 0;
    }


    /// <summary>
    /// シナリオ開始処理(トーク中)
    /// </summary>
    /// <param name="TextIndex">開始するCSVの行番号TextIndex</param>
    public  void StartTalking(int TextIndex)
    {
        TempTextIndex = TextIndex;    // インデックス番号セット

        SetGetTalkFlg = true;

        // Cleared here and set back in EndTalking. callHint returns early while it is false.
        gameManagerObj.bMoveOKFlg = false;
        if (gameManagerObj.goMenuBlack)
        {
            gameManagerObj.goMenuBlack.SetActive(true);
        }


        // プログレス処理
        baseSerifProgress();

        gameManagerObj.callSerifFotter();
        // CSVファイルに書かれてある「キャラ1」番目のキャラ画像を読み込む
        if (stLoadText[TextIndex, 1] != string.Empty)
        {
            callTalkObj(stLoadText[TextIndex, 1], 1, string.Empty);
            baseChangeFace(stLoadText[TextIndex, 1], stLoadText[TextIndex, 3], 1);

            if(stLoadText[TextIndex, 5] != string.Empty)
            {
                baseChangeHand(stLoadText[TextIndex, 5], 1);
            }
        }
        
        // CSVファイルに書かれてある「キャラ2」番目のキャラ画像を読み込む
        if (stLoadText[TextIndex, 2] != string.Empty && stLoadText[TextIndex, 2] != "Wolf_Black" )
        {
            callTalkObj(stLoadText[TextIndex, 2], 2, string.Empty);
            baseChangeFace(stLoadText[TextIndex, 2], stLoadText[TextIndex, 4], 2);

            if (stLoadText[TextIndex, 6] != string.Empty)
            {
                baseChangeHand(stLoadText[TextIndex, 6], 2);
            }
        }

        // CSVファイルに書かれてある「1」が押されていると「キャラ1」が喋っている指定
        if (stLoadText[TextIndex, 8] == "1")
        {
            baseChangeName(stLoadText[TextIndex, 1]);
        }
        // CSVファイルに書かれてある「2」が押されていると「キャラ2」が喋っている指定
        else if (stLoadText[TextIndex, 8] == "2")
        {
            baseChangeName(stLoadText[TextIndex, 2]);
        }
        // CSVファイルに書かれてある「3」が押されていると「ゲーム内用語」が喋っている指定
        else if (stLoadText[TextIndex, 8] == "3")
        {
            baseChangeName("LULULOLO");
        }

        // The label lookup comes after the bubble exists, because it searches goSerif's children.
        if (!goTextField)
        {
            goTextField = goSerif.transform.FindChild("Text").gameObject;
            uLbTextField = (null != goTextField) ? goTextField.GetComponent("UILabel") as UILabel : null;
        }
        goTextField.transform.localPosition = new Vector3(-240.0f, -326.0f, 0.0f);

        // テキスト表示
        ViewText(stLoadText[TextIndex, 0]);

        // The next footer tap calls FrameTap. strArgument and intArgument are not reset here.
        gameManagerObj.gbmSerifFotter.functionName = "FrameTap";


    }
    /// <summary>
    /// フレーム生成
    /// </summary>
    /// <param name="loadPrefab"></param>
    protected void callSerif(string loadPrefab)
    {
        if (!goSerif)
        {
            goSerif = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Serif", gameManagerObj.goUIPanel.transform);
            uisSerif = (UISprite)goSerif.GetComponent("UISprite");
            goName = goSerif.transform.FindChild("Name").gameObject;
            uisName = (UISprite)goName.GetComponent("UISprite");
            goNameBg = goSerif.transform.FindChild("NameBg").gameObject;
        }
        else
        {
            goSerif.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the normal footer and makes sure the serif footer exists, caching its button, the
    /// button's GameButtonManager and its dummy collider. It then bumps the button's intArgument
    /// and makes sure the bubble exists. Both start methods call it before they touch goSerif.
    /// </summary>
    protected void baseSerifProgress()
    {
        // ヘッダーとフッター消す
        if (gameManagerObj.goFooter)
        {
            gameManagerObj.goFooter.SetActive(false);
        }

        if (! gameManagerObj.goSerifFotter)
        {
            gameManagerObj.goSerifFotter = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/FooterSerif", gameManagerObj.goUIPanel.transform);
            gameManagerObj.goSerifFotterBtn = gameManagerObj.goSerifFotter.transform.FindChild("FooterBtn").gameObject;
            gameManagerObj.gbmSerifFotter = (GameButtonManager)gameManagerObj.goSerifFotterBtn.GetComponent("GameButtonManager");
            gameManagerObj.goDummyCollider = gameManagerObj.goSerifFotter.transform.FindChild("dummyCollider").gameObject;
        }
        else
        {
            gameManagerObj.goSerifFotter.SetActive(true);
        }
        // Counts the frames shown through this footer. StartTalkingSolo sets it back to 0
        // afterwards.
        ++gameManagerObj.gbmSerifFotter.intArgument;

        // フレーム生成
        callSerif("Serif");
    }


    /// <summary>
    /// Closes a conversation. The sequence is: clear the flag, restore movement, blank the text,
    /// destroy every built part and the serif footer, unload unused assets and show the footer
    /// again. After that it runs the per-stage follow-ups keyed on TempTextIndex and finally checks
    /// the stage-clear flag.
    /// </summary>
    public  void EndTalking()
    {
        //----- 「キャンセル_1」が鳴る -----
        AudioManager.instance._SE_Play("Cancel");

        SetGetTalkFlg = false;    // 会話中フラグをFalseにしてみる

        gameManagerObj.bMoveOKFlg = true;
        if (gameManagerObj.goMenuBlack)
        {
            gameManagerObj.goMenuBlack.SetActive(false);
        }

        // Blanks the label while it is still alive. goTextField is nulled below but uLbTextField
        // is not, so the next frame must look the label up again.
        ViewText();    // テキスト空文字削除

        Destroy(goTalkPerson1);
        Destroy(goTalkPerson2);
        Destroy(goSerif);
        Destroy(goEye1);
        Destroy(goFaceDefalut1);
        Destroy(goFace1);
        Destroy(goEye2);
        Destroy(goFaceDefalut2);
        Destroy(goFace2);
        Destroy(goTextField);
        Destroy(goHandNicsRight);
        Destroy(goHandNicsLeft);
        Destroy(goHand1);
        Destroy(goHand2);

        // Nulling these fields makes later truth checks rebuild the parts. goTextField becomes
        // null, so the next talk or hint finds its own label.
        goHand1 = null;
        goHand2 = null;
        goTalkPerson1 = null;
        goTalkPerson2 = null;
        goSerif = null;
        goEye1 = null;
        goFaceDefalut1 = null;
        goFace1 = null;
        goEye2 = null;
        goFaceDefalut2 = null;
        goFace2 = null;
        goTextField = null;
        goHandNicsRight = null;
        goHandNicsLeft = null;

        Destroy(gameManagerObj.goSerifFotter);
        gameManagerObj.goSerifFotter = null;

        // Runs after the Destroy calls so that sprite assets no longer used can be released.
        Resources.UnloadUnusedAssets();


        // ヘッダーとフッター表示
        if (gameManagerObj.goFooter)
        {
            gameManagerObj.goFooter.SetActive(true);
        }

        if (gameManagerObj.bGalleryFlg)
        {
            GallerySceneObj.EndTalking();
        }
        else if (GameinfoScript.challengeStageNum == 1)
        {
            // In stage 1, ending on row 15 while item 8 is not yet held hides the footer again and
            // starts a zoom with the arguments {"1","Item8"}.
            if (TempTextIndex == 15 && ! gameManagerObj.item8GetFlg)
            {
                gameManagerObj.goFooter.SetActive(false);
                string[] zoomArr = {"1", "Item8"};
                Stg1Obj.zoomStartClick(zoomArr);
            }
        }
        else if (GameinfoScript.challengeStageNum == 2)
        {
        }
        else if (GameinfoScript.challengeStageNum == 3)
        {
            // 最終問題の時は選択肢を出す
            if (stLoadText[TempTextIndex, 9] == "99")
            {
                Stg3Obj.callYesNoButton(false);
            }
            else if (stLoadText[TempTextIndex, 9] == "00")
            {
                Stg3Obj.callYesNoButton(true);
            }
        }
        else if (GameinfoScript.challengeStageNum == 4)
        {
            // Stage 4 plays the door sound after a 0.5 s argument only when the stage is already
            // marked clear.
            if(gameManagerObj.bStageClearFlg)
            {
               gameManagerObj.StartCoroutine("callDoorOpenSE", 0.5f);
            }
        }
        else if (GameinfoScript.challengeStageNum == 5)
        {
            // Stage 5 marks the stage clear after row 6, so the final check below also starts
            // stageClear.
            if(TempTextIndex == 6)
            {
                gameManagerObj.bStageClearFlg = true;
                gameManagerObj.StartCoroutine("callDoorOpenSE", 0.5f);
            }
        }
        else if (GameinfoScript.challengeStageNum == 6)
        {
            if (TempTextIndex == 30)
            {
                // Movement is blocked again right after being restored above, and stays blocked
                // while handEffect runs.
                gameManagerObj.bMoveOKFlg = false;
                Stg6Obj.StartCoroutine("handEffect");
            }
        }
        else if (GameinfoScript.challengeStageNum == 7)
        {
            if (TempTextIndex == 1)
            {
                Stg7Obj.StartCoroutine("startStage");
            }
            else if (TempTextIndex == 5)
            {
                gameManagerObj.goFooterBtnCenter.SetActive(true);
                // Stage 7 moves the stored row from 5 to 6 without showing row 6.
                ++TempTextIndex;
            }
            else if (TempTextIndex == 31)
            {
                Stg7Obj.bossAtack();
            }
        }

        //----- ステージクリアフラグがTRUEならステージクリア処理 -----
        if(gameManagerObj.bStageClearFlg)
        {
            gameManagerObj.StartCoroutine("stageClear", gameManagerObj.panelViewNumber);
        }
    }



    /// <summary>
    /// テキスト表示
    /// </summary>
    /// <param name="Text">表示させたいText</param>
    public  void ViewText(string Text)
    {
        Text = Text.Replace('@', '\n');
        uLbTextField.text = Text;    // UILabelのTextに表示したい文字列を挿入する
    }
    public  void ViewText()
    {
        uLbTextField.text = string.Empty;      // UILabelのTextに表示したい文字列を挿入する
    }


    #region ★   ヒント系処理

    /// <summary>
    /// ヒント呼び出し
    /// </summary>
    public void callHint()
    {
        //----- スワイプ、話し中フラグ、動作フラグをチェック -----
        if (gameManagerObj.bZoomFlg || SetGetTalkFlg || goHint || !gameManagerObj.bMoveOKFlg)
        {
            return;
        }



        //----- 「decision_1」が鳴る -----
        AudioManager.instance._SE_Play("Button");


        // Remembers the first hint row, which bounds paging and is restored on close.
        iHintTxtIndex = gameManagerObj.iHintStartIndex;
        iHintPageNo = 1;

        nowStage = GameinfoScript.challengeStageNum;

        // The guard above has already returned if goHint was set, so this branch always runs.
        if (! goHint)
        {
            goHint = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Hint", goUIPanel.transform);
            goHintImg = goHint.transform.FindChild("Img").gameObject;
        }
        gameManagerObj.bMoveOKFlg = false;

        if (gameManagerObj.goMainMenu)
        {
            gameManagerObj.destroyMenu();
        }

        // ヘッダーとフッター消す
        gameManagerObj.goFooter.SetActive(false);

        // The label is taken from the hint's "Message" child only when no label object is cached.
        if (!goTextField)
        {
            goTextField = goHint.transform.FindChild("Message").gameObject;
            uLbTextField = (null != goTextField) ? goTextField.GetComponent("UILabel") as UILabel : null;
        }

        ViewText(stLoadTextHint[gameManagerObj.iHintStartIndex, 0]);

        goNextHintButton = goHint.transform.FindChild("Next").gameObject;
        gbmNextHintButton = (GameButtonManager)goNextHintButton.GetComponent("GameButtonManager");

        // With a single page the Next button is hidden. The Back button keeps its prefab state.
        if (1 == gameManagerObj.iHintMaxPage)
        {
            goNextHintButton.SetActive(false);
        }
        goBeforeHintButton = goHint.transform.FindChild("Back").gameObject;
        gbmBeforeHintButton = (GameButtonManager)goBeforeHintButton.GetComponent("GameButtonManager");

        AdsManager.instance.ctrlIntersDispersionView();
    }

    /// <summary>
    /// ヒントページ移動処理
    /// </summary>
    /// <param name="moveType"></param>
    public void moveHintPage(string moveType)
    {
        if (moveType == "Plus")
        {
            ++gameManagerObj.iHintStartIndex;
        }
        else if (moveType == "Minus")
        {
            --gameManagerObj.iHintStartIndex;
        }

        //----- 「decision_1」が鳴る -----
        AudioManager.instance._SE_Play("Button");


        // Past the last row the index is set to iHintMaxPage - 1 and the method returns without
        // redrawing.
        if (gameManagerObj.iHintMaxPage + iHintTxtIndex <= gameManagerObj.iHintStartIndex)
        {
            gameManagerObj.iHintStartIndex = gameManagerObj.iHintMaxPage - 1;
            return;
        }
        else if (gameManagerObj.iHintMaxPage + iHintTxtIndex - 1 > gameManagerObj.iHintStartIndex)
        {
            goNextHintButton.SetActive(true);
        }
        else
        {
            goNextHintButton.SetActive(false);
        }


        // Below the first row the index is set to 1 and the method returns without redrawing.
        if (gameManagerObj.iHintStartIndex < iHintTxtIndex)
        {
            gameManagerObj.iHintStartIndex = 1;
            return;
        }
        else if (gameManagerObj.iHintStartIndex > iHintTxtIndex)
        {
            goBeforeHintButton.SetActive(true);
        }
        else
        {
            goBeforeHintButton.SetActive(false);
        }

        ViewText(stLoadTextHint[gameManagerObj.iHintStartIndex, 0]);
    }

    /// <summary>
    /// ヒントオブジェクト削除処理
    /// </summary>
    public void delHintObj()
    {
        gameManagerObj.iHintStartIndex = iHintTxtIndex;

        //----- 「キャンセル_1」が鳴る -----
        AudioManager.instance._SE_Play("Cancel");

        Destroy(goHint);
        goHint = null;
        Resources.UnloadUnusedAssets();


        // ヘッダーとフッター表示
        gameManagerObj.goFooter.SetActive(true);

        gameManagerObj.bMoveOKFlg = true;
    }

    #endregion ★   ヒント系処理

    /// <summary>
    /// 吹き出しのフレームをタップした時の処理
    /// </summary>
    public  void FrameTap()
    {
        // 終了フラグが「true」だったら終了。違ったら動作継続。
        if ("End" == stLoadText[TempTextIndex, 7])
        {
            EndTalking();
        }
        else
        {
            //----- 「decision_1」が鳴る -----
            AudioManager.instance._SE_Play("Button");


            // The pre-increment stores the new row in TempTextIndex before StartTalking runs,
            // which also writes it again.
            StartTalking(++TempTextIndex);    // ① 再生して

            // 今が、CSVファイルに最終問題+2があったか判定(+2はセットで使うため)
            if (GameinfoScript.challengeStageNum == 1 && TempTextIndex == 15)
            {
                return;
            }


            if (stLoadText[TempTextIndex, 9] == "99")
            {
                Stg3Obj.callYesNoButton(false);
                // While the yes/no buttons are shown the footer button is hidden, so the talk
                // cannot be tapped past the question.
                gameManagerObj.goSerifFotterBtn.SetActive(false);
            }
            else if (stLoadText[TempTextIndex, 9] == "00")
            {
                Stg3Obj.callYesNoButton(true);
                gameManagerObj.goSerifFotterBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// TempIndex格納処理
    /// </summary>
    /// <param name="iTextIndex"></param>
    public void setTmpTextIndex(int iTextIndex, string fileType)
    {
        switch (fileType)
        {
            case "Stg01":
                TempTextIndex = iTextIndex;
                break;
            case "Common":
                TempTextIndexCommon = iTextIndex;
                break;
            case "Item":
                TempTextIndexItem = iTextIndex;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 吹き出しのフレームをタップした時の処理(一つずつ送る版)
    /// </summary>
    public void FrameTapSolo(string fileType)
    {
        switch (fileType)
        {
            case "Stg01":
            case "Stg02":
            case "Stg03":
            case "Stg04":
            case "Stg05":
            case "Stg06":
            case "Stg07":
            case "Stg08":
            case "Stg09":
            case "Stg10":
                sEndStr = stLoadText[TempTextIndex, 7];
                // 終了フラグが「true」だったら終了。違ったら動作継続。
                if ("End" == sEndStr)
                {
                    EndTalking();
                }
                else
                {
                    StartTalkingSolo(++TempTextIndex, fileType);
                }
                break;
            case "Common":
                sEndStr = stLoadTextCommon[TempTextIndexCommon, 7];
                // 終了フラグが「true」だったら終了。違ったら動作継続。
                if ("End" == sEndStr)
                {
                    EndTalking();
                }
                else
                {
                    StartTalkingSolo(++TempTextIndexCommon, fileType);
                }
                break;
            case "Item":
                sEndStr = stLoadTextItem[TempTextIndexItem, 5];
                // 終了フラグが「true」だったら終了。違ったら動作継続。
                if ("End" == sEndStr)
                {
                    EndTalking();
                }
                else
                {
                    StartTalkingSolo(++TempTextIndexItem, fileType);
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// 現在のTextIndexを外に渡す用
    /// </summary>
    public int ReturnTextIndex
    {
        get { return TempTextIndex; }
    }
    // InitGetComponentメソッド
    /// <summary>
    /// 宣言した変数に各コンポーネントを入れていく処理
    /// </summary>
    private void InitGetComponent()
    {
        uLbTextField = (null != goTextField) ? goTextField.GetComponent("UILabel") as UILabel : null;
        if (null != uLbTextField)
        {
            uLbTextField.maxLineCount = 5;    // 最大行数指定
        }
    }

    private void InitVariableSet()
    {


    }

    /// <summary>
    /// 名前と名前背景の文字変更
    /// </summary>
    /// <param name="target"></param>
    public void baseChangeName(string target)
    {
        if (target == "Nothing" || target == "Chara_wolf_black" || target == "Wolf_Black" || target == string.Empty)
        {
            uisName.spriteName = "Chara_Name_";
            return ;
        }


        uisName.spriteName = "Chara_Name" + target;
    }


    /// <summary>
    /// 表情変更処理
    /// </summary>
    /// <param name="target">キャラ名</param>
    /// <param name="expression ">表情</param>
    /// <param name="targetNo ">表情</param>
    public void baseChangeFace(string target, string expression, int targetNo)
    {
        if (targetNo == 1)
        {
            uisFaceDefalut1.spriteName = "Chara_" + target + "_Default";
            
            if (expression == string.Empty)
            {
                uisFace1.spriteName = "Chara_" + target + "_Default";
            }
            else
            {
                uisFace1.spriteName = expression;
            }
        }
        else
        {
            uisFaceDefalut2.spriteName = "Chara_" + target + "_Default";
            
            if (expression == string.Empty)
            {
                uisFace2.spriteName = "Chara_" + target + "_Default";
            }
            else
            {
                uisFace2.spriteName = expression;
            }
        }
    }


    /// <summary>
    /// 手変更処理
    /// </summary>
    /// <param name="handFileName">ファイル名</param>
    /// <param name="targetNo ">変更対象</param>
    public void baseChangeHand(string handFileName, int targetNo)
    {
        if(targetNo == 1)
        {
            if (!goHand1)
            {
                goHand1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Hand", goUIPanel.transform);
                uisHandGerda= (UISprite)goHand1.GetComponent("UISprite");
            }
            uisHandGerda.spriteName = handFileName;
        }
        else if(targetNo == 2)
        {

            if (!goHand2)
            {
                goHand2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Hand", goUIPanel.transform);
                uisHandQueen = (UISprite)goHand2.GetComponent("UISprite");
            }
            if(handFileName == string.Empty || handFileName == "Chara_Queen_Default")
            {
                handFileName = "Chara_Queen_HandDefault";
            }
            uisHandQueen.spriteName = handFileName;
        }
    }




    /// <summary>
    /// 表情変更処理(小さいキャラ用)
    /// </summary>
    /// <param name="target">キャラ名</param>
    /// <param name="expression ">表情</param>
    public void baseChangeFaceSmall(string target, string expression, int targetNo)
    {
        if (targetNo == 1)
        {
            if (expression == string.Empty)
            {
                uisFace1.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisFace1.spriteName = "Text" + expression;
            }
        }
        else
        {
            uisFaceDefalut2.spriteName = "TextChara_" + target;
            uisFace2.spriteName = "Text" + expression;
            if (expression == string.Empty)
            {
                uisFace2.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisFace2.spriteName = "Text" + expression;
            }
        }

    }

    /// <summary>
    /// キャラオブジェクト生成処理
    /// </summary>
    /// <param name="target"></param>
    public void callTalkObj(string target, int targetNo, string callObj)
    {
        // "Wolf_Black" is never built, in either slot.
        if (target == "Wolf_Black")
        {
            return;
        }

        if (targetNo == 1)
        {

            if (goTalkPerson1)
            {
                Destroy(goTalkPerson1);
                goTalkPerson1 = null;

                Destroy(goHand1);
                goHand1 = null;
            }
            goTalkPerson1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Teacher" + callObj, goUIPanel.transform);
            // UISprite取得
            uisTalkPerson1 = (UISprite)goTalkPerson1.GetComponent("UISprite");

            goFace1 = goTalkPerson1.transform.FindChild("Face").gameObject;
            // UISprite取得
            uisFace1 = (UISprite)goFace1.GetComponent("UISprite");


            goFaceDefalut1 = goTalkPerson1.transform.FindChild("FaceDefalut").gameObject;
            // UISprite取得
            uisFaceDefalut1 = (UISprite)goFaceDefalut1.GetComponent("UISprite");



            // The old eye is destroyed before the new one is created, which also ends the blink
            // cycle for the old eye through WaitForIt's destroyed check.
            if (goEye1)
            {
                Destroy(goEye1);
                goEye1 = null;
            }
            goEye1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Eye" + callObj, goUIPanel.transform);
            // UISprite取得
            uisEye1 = (UISprite)goEye1.GetComponent("UISprite");
            // UISprite取得
            uisaEye1 = (UISpriteAnimation)goEye1.GetComponent("UISpriteAnimation");

            // Small mode uses sprite names with the "TextChara_" prefix and full mode uses
            // "Chara_". The eye animation cycles through sprites that begin with namePrefix.
            if( callObj == "Small")
            {
                uisEye1.spriteName = "TextChara_" + target + "_Me1";
                uisTalkPerson1.spriteName = "TextChara_" + target;
                uisFaceDefalut1.spriteName = "TextChara_" + target + "_Default";
                uisaEye1.namePrefix = "TextChara_" + target + "_Me";
            }
            else
            {
                uisEye1.spriteName = "Chara_" + target + "_Me1";
                uisTalkPerson1.spriteName = "Chara_" + target;
                uisFaceDefalut1.spriteName = "Chara_" + target + "_Default";

                // callObj is prefixed here. With the empty callObj that StartTalking passes, this
                // equals "Chara_<name>_Me".
                uisaEye1.namePrefix = callObj + "Chara_" + target + "_Me";
            }


            // ステージ6の鬼ごっこ時は向きを反転させる対応
            if (GameinfoScript.challengeStageNum == 6 && TempTextIndex >= 12 && TempTextIndex <= 30)
            {
                goTalkPerson1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                goEye1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                if (goHand1)
                {
                    goHand1.SetActive(false);
                }
            }
            else
            {
                goTalkPerson1.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                if (goHand1)
                {
                    goHand1.SetActive(true);
                }
            }

        }
        else
        {

            if (goTalkPerson2)
            {
                Destroy(goTalkPerson2);
                goTalkPerson2 = null;

                Destroy(goHand2);
                goHand2 = null;
            }

            goTalkPerson2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Teacher", goUIPanel.transform);
            // UISprite取得
            uisTalkPerson2 = (UISprite)goTalkPerson2.GetComponent("UISprite");
            

            goFace2 = goTalkPerson2.transform.FindChild("Face").gameObject;
            // UISprite取得
            uisFace2 = (UISprite)goFace2.GetComponent("UISprite");


            goFaceDefalut2 = goTalkPerson2.transform.FindChild("FaceDefalut").gameObject;
            // UISprite取得
            uisFaceDefalut2 = (UISprite)goFaceDefalut2.GetComponent("UISprite");

            if (goEye2)
            {
                Destroy(goEye2);
                goEye2 = null;
            }
            goEye2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Eye" + callObj, goUIPanel.transform);
            // UISprite取得
            uisEye2 = (UISprite)goEye2.GetComponent("UISprite");
            // UISprite取得
            uisaEye2 = (UISpriteAnimation)goEye2.GetComponent("UISpriteAnimation");

            if( callObj == "Small")
            {
                uisEye2.spriteName = "TextChara_" + target + "_Me1";
                uisTalkPerson2.spriteName = "TextChara_" + target;
                uisFaceDefalut2.spriteName = "TextChara_" + target + "_Default";
                uisaEye2.namePrefix = "TextChara_" + target + "_Me";
            }
            else
            {
                uisEye2.spriteName = "Chara_" + target + "_Me1";
                uisTalkPerson2.spriteName = "Chara_" + target;
                uisFaceDefalut2.spriteName = "Chara_" + target + "_Default";
                uisaEye2.namePrefix = "Chara_" + target + "_Me";
            }

            // ハンターは反転
            if (target == "Hunter")
            {
                goTalkPerson2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                goEye2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            }
        }
    }
    #region ★   オブジェクト削除処理

    /// <summary>
    /// 自分が生成したオブジェクトを削除する
    /// </summary>
    public  void destroyTalkObj()
    {
        Destroy(goTalkPerson1);
        goTalkPerson1 = null;

        Destroy(goFace1);
        goFace1 = null;

        Destroy(goEye1);
        goEye1 = null;

        Destroy(goHand1);
        goHand1 = null;

        Destroy(goTalkPerson2);
        goTalkPerson2 = null;

        Destroy(goFace2);
        goFace2 = null;

        Destroy(goEye2);
        goEye2 = null;

        Destroy(goHand2);
        goHand2 = null;
    }
    #endregion ★   オブジェクト削除処理

    // ★   CSVLoadメソッド
    /// <summary>
    /// CSVファイルを文字列型で変数に格納する
    /// </summary>
    /// <param name="csvtext"></param>
    /// <returns></returns>
    private string[,] CSVLoad(TextAsset csvtext)
    {
        return SplitCsvGrid(csvtext.text);
    }

    // ★   SplitCsvGridメソッド
    private string[,] SplitCsvGrid(string csvText)
    {
        var lines = csvText.Split("\n"[0]);

        // 最大桁数取得
        var cols = 0;
        // The break makes this loop read only the first line.
        for (var i = 0; i < lines.Length; ++i)
        {
            var row = SplitCsvLine(lines[i]);
            cols = Mathf.Max(cols, row.Length);
            break;    // #改造   改行を外してLength-1で対応しているため処理重すぎると思った。
        }

        // データ分の2次元配列を確保
        var grid = new string[lines.Length - 1, cols - 1];
        
        // 抽出
        for (var i = 0; i < lines.Length - 1; ++i)
        {
            var row = SplitCsvLine(lines[i]);
            for (var j = 0; j < row.Length - 1; ++j)
            {
                grid[i, j] = row[j];
                // Turns doubled quotes back into single ones. For example say ""hi"" becomes say
                // "hi".
                grid[i, j] = grid[i, j].Replace("\"\"", "\"");
            }
        }

        return grid;
    }

    // ★   SplitCsvLineメソッド
    private string[] SplitCsvLine(string line)
    {
        return System.Linq.Enumerable.ToArray(
            System.Linq.Enumerable.Select(
                System.Linq.Enumerable.Cast<System.Text.RegularExpressions.Match>(
                    System.Text.RegularExpressions.Regex.Matches(line,
                        @"(((?<x>(?=[,\r\n]+))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)",
                        System.Text.RegularExpressions.RegexOptions.ExplicitCapture)
                )
            , m => m.Groups[1].Value));
    }

    #region ★   ClassCharaSetting


    /// <summary>
    /// キャラクタセット用クラスの定義
    /// ClassCharaSettingクラス
    /// </summary>
    [System.Serializable]
    public class ClassCharaSetting
    {
        public string CharaName;
        public string ResPath = "Prefabs/Chara/";
        [HideInInspector]
        public GameObject goObject;
        [HideInInspector]
        public string TempPostion = "NoStand";


        /// <summary>
        /// オブジェクト生成メソッド
        /// CCSInstantiateObjectメソッド(ClassCharaSetting)
        /// </summary>
        /// <param name="Pearent"></param>
        public void CCSInstantiateObject(GameObject Pearent)
        {
            // Resources.Load returns null when nothing exists at ResPath, and Instantiate then
            // throws.
            goObject = Instantiate(Resources.Load(ResPath)) as GameObject;
            // Setting parent keeps the world transform, so local position and scale are reset
            // afterwards to sit exactly at the parent.
            goObject.transform.parent = Pearent.transform;
            goObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            goObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        /// <summary>
        /// データ破棄メソッド
        /// goObjectDeleteメソッド(ClassCharaSetting)
        /// </summary>
        public void goObjectDelete()
        {
            // なんか無負荷にしたくて見よう見まねで書いた
            Destroy(goObject);
            goObject = null;
            // Runs after the Destroy call so that the prefab's assets can be released once nothing
            // else uses them.
            Resources.UnloadUnusedAssets();
        }
    }
    #endregion ★   ClassCharaSetting
}
