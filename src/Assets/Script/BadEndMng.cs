/*
 * Runs a tap-driven bad-end sequence in which an illustration and a text sprite fade in on a timer
 * and each tap advances to the next page. The third tap unlocks a gallery entry in PlayerPrefs,
 * either directly or after a zoom step, and then shows the end buttons. Those buttons lead to a
 * retry, the title, the gallery, an ad wall or share links. Apart from the Unity callbacks, the
 * methods have no callers in this class, so being private they can only be reached by name-based
 * messages such as the SendMessage calls GameButtonManager makes.
 */
using UnityEngine;
using System.Collections;

public class BadEndMng : MonoBehaviour {
	
	public GameObject goPanelBase;
	private GameObject goIllust;
	private GameObject goText;
	private GameObject goBlack;
	private GameObject goTextTapButton;
	private GameObject goZoom;
	private GameObject goButtons;
	
	private UISprite uisIllust;
	private UISprite uisText;
	private TweenAlpha twaIllust;
	private TweenAlpha twaText;
	
	/// <summary>
	/// Counts taps on the text. It is 0 for the first page shown by Start, and nextTap increments
	/// it before choosing the next page.
	/// </summary>
	private int iTapNo;
	
	void Awake () {
		GameinfoScript.bGbMngFlg = true;
		// Every named child must exist under goPanelBase, or the .gameObject access on a missing
		// child throws.
		goIllust =  goPanelBase.transform.FindChild("Illust").gameObject;
		goText =  goPanelBase.transform.FindChild("Text").gameObject;
		goTextTapButton =  goPanelBase.transform.FindChild("TextTap").gameObject;
		goBlack =  goPanelBase.transform.FindChild("Black").gameObject;
		goZoom =  goPanelBase.transform.FindChild("Zoom").gameObject;
		goButtons =  goPanelBase.transform.FindChild("Buttons").gameObject;
		uisIllust = goIllust.GetComponent<UISprite>();
		uisText = goText.GetComponent<UISprite>();
		twaIllust = goIllust.GetComponent<TweenAlpha>();
		twaText = goText.GetComponent<TweenAlpha>();
	}
	
	private void Start () {
		goZoom.SetActive( false );
		goButtons.SetActive( false );
		goBlack.SetActive( true );
		uisIllust.spriteName = "common_BadEnd1illust";
		uisText.spriteName = "common_BadEnd1";
		// The tap button is hidden after the coroutine's first step and only comes back 2.2
		// seconds later (0.7 + 1.5), so the fade-in can't be skipped.
		StartCoroutine(WaitForScene());
		goTextTapButton.SetActive(false);
	}
	
	private void Update () {
	}
	/// <summary>
	/// Fades the illustration in, shows the text 0.7 s later, and enables the tap button 1.5 s
	/// after that.
	/// </summary>
	private IEnumerator WaitForScene()
	{
		goBlack.SetActive( true );
		goBlack.GetComponent<TweenAlpha>().enabled = true;
		goIllust.SetActive( true );
		twaIllust.enabled = true;
		yield return new WaitForSeconds( 0.7f );

		goText.SetActive( true );
		twaText.enabled = true;
		yield return new WaitForSeconds( 1.5f );
		goTextTapButton.SetActive( true );
	}
	
	/// <summary>
	/// Tap 1 shows page 2. Tap 2 keeps that illustration with page 3's text. Tap 3 ends the
	/// sequence. Later taps match no case, so they only hide everything through resetObj.
	/// </summary>
	private void nextTap(){
		iTapNo++;
		resetObj();
		switch( iTapNo ){
		case 1:
			uisIllust.spriteName = "common_BadEnd2illust";
			uisText.spriteName = "common_BadEnd2";
			StartCoroutine(WaitForScene());
		break;
		case 2:
			uisIllust.spriteName = "common_BadEnd2illust";
			uisText.spriteName = "common_BadEnd3";
			StartCoroutine(WaitForScene());
		break;
		case 3:
			// If gallery entry 07 is already unlocked the zoom step is skipped. Otherwise the zoom
			// object is shown and the sequence waits there until zoomOutCard runs.
			if( PlayerPrefs.GetInt( "iGalleryNo07" ) == 1 ){
				zoomOutCard();
			}else{
				goZoom.SetActive( true );
			}
		break;
		}
	}
	
	private void resetObj(){
		goTextTapButton.SetActive(false);
		goIllust.SetActive( false );
		goText.SetActive( false );
		twaIllust.enabled = false;
		twaText.enabled = false;
	}
	
	private void zoomOutCard(){
		// Setting iBadEnd to 2 is what lets retryGame reload MainScene1.
		PlayerPrefs.SetInt( "iGalleryNo07", 1 );
		PlayerPrefs.SetInt( "iBadEnd", 2 );
		resetObj();
		goZoom.SetActive(false);
		uisText.spriteName = "common_BadEnd3";
		twaText.enabled = true;
		goText.SetActive( true );
		goButtons.SetActive( true );
		goBlack.GetComponent<TweenAlpha>().enabled = true;
	}
	
	private void moreAppMove(){
		// Works only on Android, where it passes the current Unity activity to a static showWall
		// method on the Java side.
		AndroidJavaClass bridgeActivity = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass unityActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity");
		bridgeActivity.CallStatic("showWall", currentActivity);
	}
	
	private void retryGame(){
		// Does nothing unless zoomOutCard has already stored iBadEnd as 2.
		if( PlayerPrefs.GetInt( "iBadEnd" ) == 2 ){
			Application.LoadLevel ("MainScene1");
		}
	}
	
	private void toTitle(){
		Application.LoadLevel ("TopScene");
	}
	
	private void toGallery(){
		Application.LoadLevel ("GalleryScene");
	}
	
	private void callLine(){
		Application.OpenURL("http://links.example/line");
	}
	
	private void callTwitter(){
		Application.OpenURL("http://links.example/twitter");
	}
}
