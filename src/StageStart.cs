/*
 * Shows the stage intro screen and later moves on to the stage. On start it raises the challenge
 * stage to at least 1, sets the intro title sprite and plays a sound. The gameSceneMove coroutines
 * then destroy the intro, cap the stage at 10 and load the scene "Room" plus a three-digit stage
 * number. The overload that takes a stage number loads it only if it is at most one past the last
 * cleared stage; otherwise it loads "TopScene".
 */
using UnityEngine;
using System.Collections;

public class StageStart : MonoBehaviour {

	protected GameObject goStageStart;
	protected GameObject goStageStartTitle;
	protected UISprite uisStageStart;
	protected GameObject goStageStartLoad;

	protected int opFlg;

	protected GameObject goOpLoad;
	protected GameObject goOp;
	protected GameObject goUIPanel;



	private int Width;
   	private int Height;
  	Rect rect1;

    void Awake()
    {
		Width = Screen.width/2;
    	Height = Screen.height;
     
    	// The rect starts at y = Screen.height, the screen's bottom edge, so the 1x1 field drawn
    	// in OnGUI lies at the edge of the visible area.
    	rect1 = new Rect(0,Height,1, 1);
    }


	void OnGUI() 
	{

		GUI.TextField(rect1,string.Empty);

	}


	// Use this for initialization
	void Start () {
		goUIPanel = GameObject.Find("Panel");
		if(GameinfoScript.challengeStageNum < 1){
			GameinfoScript.challengeStageNum = 1;
		}

		stageStart ();
		//audio
		AudioManager.instance._SE_Play("StageStart", false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void startStage1(){
		Destroy(goOp);
		goOp = null;
		goOpLoad = null;
		Resources.UnloadUnusedAssets();
		PlayerPrefs.SetInt( "opFlg", 1 );
		stageStart ();
	}

	//stage story Display
	public void stageStart(){
		goStageStart = goUIPanel.transform.FindChild ("StageStart").gameObject;
		// Stage 1 keeps the Title sprite as placed in the scene; for stage 3 the sprite becomes
		// "StageStart_3".
		if(GameinfoScript.challengeStageNum != 1){	// [stage 1 is not Display] [stage 2] [stage 3]....
			goStageStartTitle = goStageStart.transform.FindChild ("Title").gameObject;
			uisStageStart = (UISprite)goStageStartTitle.GetComponent ("UISprite");
			uisStageStart.spriteName = "StageStart_"+GameinfoScript.challengeStageNum;
		}
	}

	/// <summary>
	/// The scale is set after reparenting so the object's local scale is 1 under its new parent.
	/// </summary>
	protected void ajustInstantiateObj(GameObject ajustObj, GameObject parentObj, Vector3 pos)
	{
		ajustObj.transform.parent = parentObj.transform;
		ajustObj.transform.localScale = new Vector3 (1f, 1f, 1f);
		ajustObj.transform.localPosition = pos;
	}
	public IEnumerator gameSceneMove(){
		//audio
		AudioManager.instance._SE_Play("ItemGet", false);

		yield return new WaitForSeconds(0.7f);
		Destroy(goStageStart);
		goStageStart = null;

		Resources.UnloadUnusedAssets ();
		if (GameinfoScript.challengeStageNum > 10) {
			GameinfoScript.challengeStageNum = 10;
		}

		// For example, stage 12 is capped to 10 and loads "Room010".
		Application.LoadLevel("Room"+GameinfoScript.challengeStageNum.ToString("000"));
	}
	public IEnumerator gameSceneMove(int stageNum){
		//audio
		AudioManager.instance._SE_Play("ItemGet", false);

		yield return new WaitForSeconds(0.7f);
		Destroy(goStageStart);
		goStageStart = null;
		AudioManager.instance._BGM_Destroy (new string[] {"StageStart"});

		Resources.UnloadUnusedAssets ();
		if (stageNum > 10) {
			stageNum = 10;
		}

		// For example, with 2 stages cleared, stageNum 3 loads Room003 and becomes the challenge
		// stage, while stageNum 4 goes to TopScene.
		if (stageNum <= GameinfoScript.getClearStage() + 1) {
			GameinfoScript.challengeStageNum = stageNum;
			Application.LoadLevel("Room"+stageNum.ToString("000"));
		} else {
			Application.LoadLevel("TopScene");
		}
	}
}
