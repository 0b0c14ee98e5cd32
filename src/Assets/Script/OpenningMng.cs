/*
 * Runs a tap-through story sequence, either the opening or one of two endings, chosen by
 * GameinfoScript flags. Each row of GCtalkingframemanager.stLoadText supplies the text in column 0
 * and an illustration sprite name in column 1. Start picks the first row, the tap limit, the atlas
 * and the BGM, and WaitForScene then reveals the text and the tap button. Each nextTap advances
 * the row, clears the panel with resetObj and shows the next row. When the limit is reached it
 * tears down objects and audio and loads another scene.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;


public class OpenningMng : MonoBehaviour {
	
	//-----------------------------------------------------------------------------
	// 変数宣言
	//-----------------------------------------------------------------------------
	// 基本設定
	private	GameObject masterObj;
	private GameManager gameManagerObj;
	
	// Prefab設定
	public	GameObject	goPanelBase;
	private	GameObject	goIllust;
	private	GameObject	goText;
	[System.NonSerialized]
	public	UILabel		uLbText;
	private GameObject	goBlack;
	private GameObject	goBlackIn;
	private GameObject	goTextTapButton;
	
	[HideInInspector]
	public TalkingFrameManager GCtalkingframemanager;
	
	private	UISprite		uisIllust;
	private	UISprite		uisText;
	
	// クラス設定
	private	string	sTxtFileName;
	private	TweenAlpha		twaIllust;
	private	TweenAlpha		twaIllustED;
	private	TweenAlpha		twaText;
	
	// カウント
	private	int	iTapMaxCount;		// 全会話数
	/// <summary>
	/// Starts at 1 because Start already shows the first row, and it rises together with
	/// iStartIndex. Taps stop when iTapNo reaches iTapMaxCount, before that row is shown. For the
	/// opening (start 0, max 5), rows 0 to 3 are shown; for the normal ending (start 9, max 8),
	/// rows 9 to 15.
	/// </summary>
	private	int	iTapNo				=1;		// 会話回数
	private	int	iStartIndex			=0;		// CSVの開始行
	private	bool		bOpFlg	= false;	// オープニングフラグ
	
	public GameObject goOpPrefab;
	public GameObject goNomalEndingPrefab;
	public GameObject goTrueEndingPrefab;
	private UIAtlas	newAtlas;
	
	/// <summary>
	/// This is half of one flash cycle, so each playFlashBg iteration lasts 0.2 seconds.
	/// </summary>
	private	float	flashInterval	= 0.1f;
	private GameObject goFlashObj;
	private UISprite uisFlashObj;
	
	private GameObject	goBackRed;
	private UISprite uisBlackIn;
	
	/// <summary>
	/// Fade duration shared by the illustration and red-layer tweens in the normal ending.
	/// </summary>
	private float	waitTimeIllust	=2.0f;	
	
	//-----------------------------------------------------------------------------
	// システム系処理
	//-----------------------------------------------------------------------------
	void Awake () {
		// -------------------------- 基本設定
		masterObj = gameObject.transform.root.gameObject;
		// GameManager on the same object; its goFrame is destroyed before a scene change.
		gameManagerObj		= gameObject.GetComponent<GameManager>();
		GCtalkingframemanager = GetComponent<TalkingFrameManager>();
		
		// -------------------------- 各ストーリー共通フラグ設定
		GameinfoScript.bGbMngFlg = true;
		
		// -------------------------- Prefab設定
		goIllust	= goPanelBase.transform.FindChild("Illust").gameObject;
		goText		= goPanelBase.transform.FindChild("Text").gameObject;
		uLbText		= (null != goText)? goText.GetComponent( "UILabel" ) as UILabel: null;
		goTextTapButton	= goPanelBase.transform.FindChild("TextTap").gameObject;
		goBlack		= goPanelBase.transform.FindChild("Black").gameObject;
		
		uisIllust	= goIllust.GetComponent<UISprite>();
		twaIllust	= goIllust.GetComponent<TweenAlpha>();
		twaText		= goText.GetComponent<TweenAlpha>();
		
		AudioManager.instance._BGM_SetData( "BGM", false, 1 ,true );
		AudioManager.instance._BGM_Play( "BGM" );
	}

	// Use this for initialization
	void Start () {
		// The true ending is tested first, so it wins if both ending flags are set.
		if( GameinfoScript.bTrueEndFlg ){
			iStartIndex			=21;		// CSVの開始行
			iTapMaxCount=6;		// 全会話数
			
			sTxtFileName		= "ED_Illust";
			// Column 0 of the row is the text and column 1 the sprite name, looked up in the atlas
			// assigned next.
			ViewText( GCtalkingframemanager.stLoadText[iStartIndex,0] );	// テキスト初期セット
			newAtlas = (UIAtlas)goTrueEndingPrefab.GetComponent("UIAtlas");
			uisIllust.atlas = newAtlas;
			uisIllust.spriteName = "HappyEnd1";
			uisIllust.spriteName = ( GCtalkingframemanager.stLoadText[iStartIndex,1] );

			AudioManager.instance._BGM_StopALL( false );
			AudioManager.instance._BGM_DestroyALL( false );
			AudioManager.instance._BGM_SetData( "Opening", false, 1 ,true );
			AudioManager.instance._BGM_Play( "Opening" );
		}else if( GameinfoScript.bNomalEnd1Flg){
			// -------------------------- 諸設定
			AudioManager.instance._BGM_StopALL( false );
			AudioManager.instance._BGM_DestroyALL( false );
			AudioManager.instance._BGM_SetData( "NormalEnd", false, 1 ,true );
			AudioManager.instance._BGM_Play( "NormalEnd" );
			
			iStartIndex			=9;		// CSVの開始行
			iTapMaxCount=8;		// 全会話数
			
			sTxtFileName		= "ED_Illust";
			ViewText( GCtalkingframemanager.stLoadText[iStartIndex,0] );	// テキスト初期セット
			newAtlas = (UIAtlas)goNomalEndingPrefab.GetComponent("UIAtlas");
			uisIllust.atlas = newAtlas;
			uisIllust.spriteName = "NormalEnd1";
			uisIllust.spriteName = ( GCtalkingframemanager.stLoadText[iStartIndex,1] );
		}else{
			// The opening keeps the illustration's existing atlas and starts its fade at once.
			iStartIndex			=0;		// CSVの開始行
			ViewText( GCtalkingframemanager.stLoadText[iStartIndex,0] );	// テキスト初期セット
			uisIllust.spriteName = ( GCtalkingframemanager.stLoadText[iStartIndex,1] );
			twaIllust.enabled		=true;
			iTapMaxCount=5;		// 全会話数
			bOpFlg		=true;
		}

		// The manager gets the same starting row that this script indexes from.
		GCtalkingframemanager.StartOp( iStartIndex );
		
		goBlack.SetActive(true);
		StartCoroutine( WaitForScene() );
		goTextTapButton.SetActive(false);
		Resources.UnloadUnusedAssets();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Staggered reveal: the black overlay tween starts, the text appears after 0.7 seconds, and
	/// the tap button after another 1.5 seconds. No tap is possible for about 2.2 seconds.
	/// </summary>
	IEnumerator WaitForScene()
    {
		goBlack.SetActive(true);
		goBlack.GetComponent<TweenAlpha>().enabled = true;
        yield return new WaitForSeconds( 0.7f );
		goText.SetActive(true);
		twaText.enabled = true;
		yield return new WaitForSeconds( 1.5f );
		goTextTapButton.SetActive(true);
    }
	
	IEnumerator nextTap(){
		iTapNo++;
		iStartIndex++;
		AudioManager.instance._SE_Play( "Button",false );
		// The limit is hit before the row is displayed. Both endings go to AllClearScene; the
		// opening sets stage 1 and goes to StageStart.
		if( iTapNo == iTapMaxCount ){
			if( GameinfoScript.bTrueEndFlg || GameinfoScript.bNomalEnd1Flg ){
				goTextTapButton.SetActive(false);
				goTextTapButton.SetActive(true);
				Destroy( goIllust );
				goIllust	= null;
	
				Destroy( goTextTapButton );
				goTextTapButton = null;
				
				if( goBackRed ){
					Destroy( goBackRed );
					goBackRed = null;
				}
				
				if( gameManagerObj.goFrame ){
					Destroy( gameManagerObj.goFrame );
					gameManagerObj.goFrame = null;
				}
				
				AudioManager.instance._Audio_StopALL();
				AudioManager.instance._Audio_DestroyALL();
				
				Destroy( goText );
				goText			= null;
				
				Resources.UnloadUnusedAssets();
				
				Application.LoadLevel( "AllClearScene" );
				yield break;
			}else{
				Destroy( goIllust );
				goIllust	= null;
				
				Destroy( goTextTapButton );
				goTextTapButton = null;
				// -------------------------- ゲーム情報設定
				GameinfoScript.challengeStageNum = 1;
				AudioManager.instance._Audio_StopALL();
				AudioManager.instance._Audio_DestroyALL();
				
				// Destroyed with a one-second delay, but the field is cleared immediately.
				Destroy( goBlack, 1.0f );
				goBlack	= null;
				
				if( gameManagerObj.goFrame ){
					Destroy( gameManagerObj.goFrame );
					gameManagerObj.goFrame = null;
				}
				
				Resources.UnloadUnusedAssets();
				
				Application.LoadLevel( "StageStart" );
				yield break;
			}
		}
		
		// Fallback exit for a tap number past the limit; it also loads AllClearScene.
		if( iTapNo > iTapMaxCount ){
			Destroy( goIllust );
			goIllust	= null;
			
			Destroy( goTextTapButton );
			goTextTapButton = null;
			
			Resources.UnloadUnusedAssets();
			
			Application.LoadLevel( "AllClearScene" );
			
			AudioManager.instance._Audio_StopALL();
			AudioManager.instance._Audio_DestroyALL();
			yield break;
		}
		
		// Hides everything and rewinds the tweens so the following reveal plays from its start.
		resetObj();
		ViewText( GCtalkingframemanager.stLoadText[iStartIndex, 0] );
		// Normal ending tap 7 shows row 15. That row's sprite comes from goOpPrefab's atlas, so
		// the atlas must be switched before spriteName is set.
		if( iTapNo == 7 && GameinfoScript.bNomalEnd1Flg){
			newAtlas = (UIAtlas)goOpPrefab.GetComponent("UIAtlas");
			uisIllust.atlas = newAtlas;
		}
		uisIllust.spriteName = ( GCtalkingframemanager.stLoadText[iStartIndex, 1] );
		
		// Normal ending tap 6 changes the BGM and runs WaitForDarkScene instead of WaitForScene.
		// That sequence re-enables the tap button itself after about 6.7 seconds.
		if( iTapNo == 6 && GameinfoScript.bNomalEnd1Flg){
			AudioManager.instance._BGM_StopALL( false );
			AudioManager.instance._BGM_DestroyALL( false );
			AudioManager.instance._BGM_SetData( "NormalEnd2", false, 1 ,true );
			AudioManager.instance._BGM_Play( "NormalEnd2" );
			StartCoroutine( WaitForDarkScene() );
		}else if ( iTapNo == 7 && GameinfoScript.bNomalEnd1Flg){
			AudioManager.instance._BGM_StopALL( false );
			AudioManager.instance._BGM_DestroyALL( false );
			AudioManager.instance._BGM_SetData( "NormalEnd", false, 1 ,true );
			AudioManager.instance._BGM_Play( "NormalEnd" );
			uisBlackIn.depth			=600;
			TweenAlpha.Begin( goBackRed, waitTimeIllust, 0.0f );
			Destroy( goBlackIn );			
			goBlackIn	= null;
			
			goIllust.SetActive(true);
			twaIllust.enabled = true;
			uisIllust.alpha = 0.0f;
			
			TweenAlpha.Begin( goIllust, waitTimeIllust, 1.0f );
			
			yield return new WaitForSeconds( 0.7f );
			goText.SetActive(true);
			twaText.enabled = true;
			yield return new WaitForSeconds( 1.5f );
			goTextTapButton.SetActive(true);
			
		}else{
			goIllust.SetActive(true);
			twaIllust.enabled = true;
			
			StartCoroutine( WaitForScene() );
		}
	}
	
		
	/// <summary>
	/// Sequence timings: black fades in at depth 8 over 0.7 seconds, then text and illustration
	/// fade in for 1 second. Next come a shake and 2 seconds of white flashing at depth 100.
	/// Finally the illustration fades out while red fades in at depth 9, and after 3 seconds the
	/// tap button fades in.
	/// </summary>
	IEnumerator WaitForDarkScene()
    {
		float waitTime			=0.7f;
		
		goBlack.SetActive(false);
		goBlackIn = MyMethod._ObjectInstanceStartRetrun("Prefabs/Black", goPanelBase.transform);
		uisBlackIn			= goBlackIn.GetComponent<UISprite>();
		uisBlackIn.depth			=8;
		TweenAlpha.Begin( goBlackIn, waitTime, 1.0f );
		
		uisIllust.alpha = 0.0f;
		
        yield return new WaitForSeconds( waitTime );
		goText.SetActive(true);
		twaText.enabled = true;
		goIllust.SetActive(true);
		twaIllust.enabled = true;
		TweenAlpha.Begin( goIllust, 1.0f, 1.0f );
		
		yield return new WaitForSeconds( 1.0f );
		iTween.ShakePosition(goIllust, iTween.Hash("x", 0.04));
		
		goFlashObj = MyMethod._ObjectInstanceStartRetrun("Prefabs/WhiteForOpEd", goPanelBase.transform);
		uisFlashObj				= goFlashObj.GetComponent<UISprite>();
		uisFlashObj.depth		= 100;
		uisFlashObj.alpha		= 0.5f;
		// It is started by name so that StopCoroutine with the same string can end it after 2
		// seconds. Its own cap of 601 cycles is about 120 seconds.
		StartCoroutine( "playFlashBg" );
		
		yield return new WaitForSeconds( 2.0f );
		StopCoroutine( "playFlashBg" );
		Destroy( goFlashObj );
		goFlashObj = null;
		
		TweenAlpha.Begin( goIllust, waitTimeIllust, 0.0f );
		
		goBackRed = MyMethod._ObjectInstanceStartRetrun("Prefabs/Red", goPanelBase.transform);
		UISprite uisBackRed			= goBackRed.GetComponent<UISprite>();
		uisBackRed.depth			=9;
		TweenAlpha.Begin( goBackRed, waitTimeIllust, 1.0f );
		
		yield return new WaitForSeconds( 3.0f );
		
		// Alpha is set to zero before activation so the button fades in from invisible.
		UISprite uisTextTapButton	= goTextTapButton.GetComponent<UISprite>();
		uisTextTapButton.alpha		= 0.0f;
		goTextTapButton.SetActive(true);
		TweenAlpha.Begin( goTextTapButton, 1.0f, 1.0f );
    }
	
	
	// フラッシュ処理
	IEnumerator playFlashBg (){
		int		i=0;
		while(i <= 600){
			if(goFlashObj){
				goFlashObj.SetActive(true);
			}
			yield return new WaitForSeconds( flashInterval );
			
			if(goFlashObj){
				goFlashObj.SetActive(false);
			}
			yield return new WaitForSeconds( flashInterval );
			i++;
		}
	}
	
	/// <summary>
	/// Each object is null-checked because exits and the tap-7 step destroy some of them.
	/// </summary>
	void resetObj(){
		if( goTextTapButton){
			goTextTapButton.SetActive(false);
		}
		if( goIllust ){
			goIllust.SetActive(false);
		}
		
		if( goText ){
			goText.SetActive(false);
		}
		
		if( twaIllust ){
			twaIllust.enabled = false;
		}
		if( twaIllustED ){
			twaIllustED.enabled = false;
		}
		if( twaText ){
			twaText.enabled = false;
		}
		
		if( twaIllust ){
			twaIllust.ResetToBeginning();
		}
		
		if( twaText ){
			twaText.ResetToBeginning();
		}
		
		if( goBlack ){
			goBlack.GetComponent<TweenAlpha>().ResetToBeginning();
		}
	}
	
	//-----------------------------------------------------------------------------
	// 独自メッソド定義
	//-----------------------------------------------------------------------------
	public	void ViewText( string Text ){
		// Every '@' in the row text becomes a line break.
		Text = Text.Replace('@', '\n');
		uLbText.text = Text;
	}
	//-----------------------------------------------------------------------------
	// 独自メッソド定義 - ViewText() : テキスト消す
	//-----------------------------------------------------------------------------
	public	void ViewText(){
		// Clears the label without touching the other panel objects.
		uLbText.text = string.Empty;
	}
}
