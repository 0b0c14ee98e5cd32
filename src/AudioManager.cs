/*
 * Registers, plays, stops, fades and destroys sounds in three fixed-size categories (background
 * music, sound effects and voice). Each category keeps three parallel arrays, holding a name, an
 * AudioSource and a not-stop flag, where index i in all three describes the same slot. The public
 * per-category methods pass those arrays by reference to shared private helpers, which find a slot
 * by comparing names. A sound has to be registered through a SetData call, which loads the clip
 * and adds an AudioSource to this GameObject, before play, stop, fade or length calls can find it.
 * The SE play methods register the sound themselves.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class AudioManager : MonoBehaviour {

	const int MAX_BGM_SOURCE = 5;//BGM用音楽数
	const int MAX_SE_SOURCE = 20;//SE用音楽数
	const int MAX_VOICE_SOURCE = 3;//Voice用音楽数

	/// <summary>
	/// Set by the first AudioManager to run Awake; later instances leave it unchanged.
	/// </summary>
	public static AudioManager instance;

	/// <summary>
	/// Holds the fade coroutine started last by EffectStopAudio. A fade clears it when it ends, and
	/// _Audio_DestroyALL stops whatever it refers to.
	/// </summary>
	IEnumerator IE_coroutine;//コルーチン用オブジェクト

	/// <summary>
	/// A null or empty name marks a free slot, and SetAudio fills the first one it finds.
	/// </summary>
	string[] BGMname = new string[MAX_BGM_SOURCE];//BGMファイル名格納用
	AudioSource[] BGMsource = new AudioSource[MAX_BGM_SOURCE];//BGM音楽格納用
	/// <summary>
	/// True exempts the slot from the stop-all and destroy-all paths unless they are forced;
	/// stopping or destroying by name ignores it.
	/// </summary>
	bool[] bl_BGM_NotStop = new bool[MAX_BGM_SOURCE];//BGM音楽を一括停止しない用

	string[] SEname = new string[MAX_SE_SOURCE];//SEファイル名格納用
	AudioSource[] SEsource = new AudioSource[MAX_SE_SOURCE];//SE音楽格納用
	bool[] bl_SE_NotStop = new bool[MAX_SE_SOURCE];//SE音楽を一括停止しない用

	string[] VOICEname = new string[MAX_VOICE_SOURCE];//Voiceファイル名格納用
	AudioSource[] VOICEsource = new AudioSource[MAX_VOICE_SOURCE];//Voice音楽格納用
	bool[] bl_VOICE_NotStop = new bool[MAX_VOICE_SOURCE];//Voice音楽を一括停止しない用

	private void Awake(){	
		AwakeAudioManager();
	}
	//オーバーライド用グットポイント
	public void AwakeAudioManager(){
		if (instance == null) {
			instance = this;
		}
	}
	//アプリ終了時処理呼び出し
	private void OnApplicationQuit() {
		// Stops everything, then destroys everything, both forced, so slots flagged not-stop are
		// also released.
		_Audio_StopALL ();
		_Audio_DestroyALL ();
	}

	#region SystemCommon

	/// <summary>
	/// 全ての音楽を停止し、初期化する
	/// </summary>
	public void _Audio_StopALL(){

		// Passing true makes the stop reach slots whose not-stop flag is set as well.
		_BGM_StopALL (true);
		_SE_StopALL (true);
		_VOICE_StopALL (true);
	}
	/// <summary>
	/// オブジェクトの破壊
	/// </summary>
	public void _Audio_DestroyALL(){

		//コルーチン抹消
		if(IE_coroutine!=null){
			// Stops the latest fade before its slot's AudioSource is destroyed below.
			StopCoroutine(IE_coroutine);
			IE_coroutine = null;
		}

		_BGM_DestroyALL (true);
		_SE_DestroyALL (true);
		_VOICE_DestroyALL (true);
	}

	#endregion

	#region BGM

	/// <summary>
	/// BGMの登録
	/// </summary>
	public void _BGM_SetData(string AudioClipLoadName,bool NotStopFlg=false,float Volume = 1,bool LoopFlg = true){

	// Music loops by default, while SE and voice registration default to no loop.
	SetAudio(MAX_BGM_SOURCE,AudioClipLoadName,ref BGMname,ref BGMsource,ref bl_BGM_NotStop,NotStopFlg,Volume,LoopFlg);
	}
	/// <summary>
	/// BGMの再生
	/// </summary>
	public void _BGM_Play(string AudioLoadName){
	PlayAudio(MAX_BGM_SOURCE,AudioLoadName,ref BGMname,ref BGMsource);
	}
	/// <summary>
	/// BGMの停止
	/// </summary>
	public void _BGM_Stop(params string[] AudioLoadName){
	StopAudio(MAX_BGM_SOURCE,AudioLoadName,ref BGMname,ref BGMsource,ref bl_BGM_NotStop);
	}
	/// <summary>
	/// BGMの停止（指定時間かけてフェードアウト）
	/// </summary>
	public void _BGM_EffectStop(string AudioLoadName,float StopTime){
	EffectStopAudio(MAX_BGM_SOURCE,AudioLoadName,ref BGMname,ref BGMsource,StopTime);
	}
	/// <summary>
	/// 複数のBGMを一括停止
	/// </summary>
	public void _BGM_StopALL(bool Forced_Stop = false)
	{
		// An empty name list tells StopAudio to act on every slot.
		string[] _null = new string[0];//停止用audioのファイル名を入力しなければ全てが停止対象
		StopAudio(MAX_BGM_SOURCE,_null,ref BGMname,ref BGMsource,ref bl_BGM_NotStop,Forced_Stop);

	}
	/// <summary>
	/// 複数のBGMを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _BGM_Destroy(params string[] AudioLoadName){
		DestroyAudio(MAX_BGM_SOURCE,AudioLoadName,ref BGMname,ref BGMsource,ref bl_BGM_NotStop);
	}
	/// <summary>
	/// 複数のBGMを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _BGM_DestroyALL(bool Forced_Destroy = false)
	{
		string[] _null = new string[0];//破壊用audioのファイル名を入力しなければ全てが破壊対象
		DestroyAudio(MAX_BGM_SOURCE,_null,ref BGMname,ref BGMsource,ref bl_BGM_NotStop,Forced_Destroy);
	}
	/// <summary>
	/// AudioClipの長さを返す処理
	/// </summary>
	/// <param name="AudioLoadName">Audio load name.</param>
	public float _BGM_ReturnAudioLength(string AudioLoadName){
		return ReturnAudioLength(MAX_BGM_SOURCE,AudioLoadName,ref BGMname,ref BGMsource);
	}
	#endregion

	#region SE

	/// <summary>
	/// SEの登録(調整したい場合のみ)
	/// </summary>
	public void _SE_SetData(string AudioClipLoadName,bool NotStopFlg=false,float Volume = 1,bool LoopFlg = false){
		SetAudio(MAX_SE_SOURCE,AudioClipLoadName,ref SEname,ref SEsource,ref bl_SE_NotStop,NotStopFlg,Volume,LoopFlg);
	}
	/// <summary>
	/// SEの再生
	/// </summary>
	public void _SE_Play(string AudioLoadName,bool LoopFlg = false){
		// Registers on every call. If the name is already registered, only volume and loop change,
		// so after _SE_PlayVolume("x", 0.5f) a later _SE_Play("x") plays at volume 1.
		_SE_SetData (AudioLoadName,false,1f,LoopFlg);
		PlayAudio(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource);
	}
	/// <summary>
	/// SEの再生(ボリューム付き)
	/// </summary>
	public void _SE_PlayVolume(string AudioLoadName,float Volume = 1,bool LoopFlg = false){
		_SE_SetData (AudioLoadName,false,Volume,LoopFlg);
		PlayAudio(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource);
	}

	/// <summary>
	/// SEの停止
	/// </summary>
	public void _SE_Stop(params string[] AudioLoadName){
		StopAudio(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource,ref bl_SE_NotStop);
	}
	/// <summary>
	/// SEの停止（指定時間かけてフェードアウト）
	/// </summary>
	public void _SE_EffectStop(string AudioLoadName,float StopTime){
		EffectStopAudio(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource,StopTime);
	}
	/// <summary>
	/// 複数のSEを一括停止
	/// </summary>
	public void _SE_StopALL(bool Forced_Stop = false)
	{
		string[] _null = new string[0];//停止用audioのファイル名を入力しなければ全てが停止対象
		StopAudio(MAX_SE_SOURCE,_null,ref SEname,ref SEsource,ref bl_SE_NotStop,Forced_Stop);

	}
	/// <summary>
	/// 複数のSEを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _SE_Destroy(params string[] AudioLoadName){
		DestroyAudio(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource,ref bl_SE_NotStop);
	}
	/// <summary>
	/// 複数のSEを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _SE_DestroyALL(bool Forced_Destroy = false)
	{
		string[] _null = new string[0];//破壊用audioのファイル名を入力しなければ全てが破壊対象
		DestroyAudio(MAX_SE_SOURCE,_null,ref SEname,ref SEsource,ref bl_SE_NotStop,Forced_Destroy);
	}
	/// <summary>
	/// AudioClipの長さを返す処理
	/// </summary>
	/// <param name="AudioLoadName">Audio load name.</param>
	public float _SE_ReturnAudioLength(string AudioLoadName){
		return ReturnAudioLength(MAX_SE_SOURCE,AudioLoadName,ref SEname,ref SEsource);
	}
	#endregion

	#region VOICE

	/// <summary>
	/// Voiceの登録
	/// </summary>
	public void _VOICE_SetData(string AudioClipLoadName,bool NotStopFlg=false,float Volume = 1,bool LoopFlg = false){
		SetAudio(MAX_VOICE_SOURCE,AudioClipLoadName,ref VOICEname,ref VOICEsource,ref bl_VOICE_NotStop,NotStopFlg,Volume,LoopFlg);
	}
	/// <summary>
	/// Voiceの再生
	/// </summary>
	public void _VOICE_Play(string AudioLoadName){
		PlayAudio(MAX_VOICE_SOURCE,AudioLoadName,ref VOICEname,ref VOICEsource);
	}
	/// <summary>
	/// Voiceの停止
	/// </summary>
	public void _VOICE_Stop(params string[] AudioLoadName){
		StopAudio(MAX_VOICE_SOURCE,AudioLoadName,ref VOICEname,ref VOICEsource,ref bl_VOICE_NotStop);
	}
	/// <summary>
	/// 複数のVoiceを一括停止
	/// </summary>
	public void _VOICE_StopALL(bool Forced_Stop = false)
	{
		string[] _null = new string[0];//停止用audioのファイル名を入力しなければ全てが停止対象
		StopAudio(MAX_VOICE_SOURCE,_null,ref VOICEname,ref VOICEsource,ref bl_VOICE_NotStop,Forced_Stop);

	}
	/// <summary>
	/// 複数のVoiceを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _VOICE_Destroy(params string[] AudioLoadName){
		DestroyAudio(MAX_VOICE_SOURCE,AudioLoadName,ref VOICEname,ref VOICEsource,ref bl_VOICE_NotStop);
	}
	/// <summary>
	/// 複数のVoiceを一括破壊(配列要素は初期化されます)
	/// </summary>
	public void _VOICE_DestroyALL(bool Forced_Destroy = false)
	{
		string[] _null = new string[0];//破壊用audioのファイル名を入力しなければ全てが破壊対象
		DestroyAudio(MAX_VOICE_SOURCE,_null,ref VOICEname,ref VOICEsource,ref bl_VOICE_NotStop,Forced_Destroy);
	}
	/// <summary>
	/// AudioClipの長さを返す処理
	/// </summary>
	/// <param name="AudioLoadName">Audio load name.</param>
	public float _VOICE_ReturnAudioLength(string AudioLoadName){
		return ReturnAudioLength(MAX_VOICE_SOURCE,AudioLoadName,ref VOICEname,ref VOICEsource);
	}
	#endregion

	#region AudioControll(SE/BGMの基本機能)

	//処理が似通ったモノは一纏めにしないと命取りになると判断 2014.12.8

	/// <summary>
	/// 音楽ファイルの登録
	/// </summary>
	/// <param name="IndexCount">Index count.</param>
	/// <param name="LoadName">Load name.</param>
	/// <param name="AudioName">Audio name.</param>
	/// <param name="AudioSourceType">Audio source type.</param>
	void SetAudio(int IndexCount,string LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType,ref bool[] bl_NotStopType,bool NotStopFlg=false,float AuVolume = 1,bool LoopFlg = true){

		// Checks for a duplicate first. A name already present only gets its volume and loop
		// updated, with no new load, and its not-stop flag keeps its old value.
		for(int i = 0;i < IndexCount;i++){//配列に対して空いた要素を探す 2014/05/09

			//すでに同じ情報が入っているのならば音量とループだけ更新して終了
			if(LoadName == AudioName[i]){
				AudioSourceType[i].volume = AuVolume;
				AudioSourceType[i].loop = LoopFlg;
				return;
			}
		}

		//Loadのみここで呼び出す
		AudioClip _AudioClipLoad=null;
		// The clip is loaded before a free slot is sought. If every slot is taken, the loop below
		// finds none and nothing is registered.
		_AudioClipLoad = MyLibrary.MyMethod._AudioClipLoadRetrun(LoadName);
			for(int i = 0;i < IndexCount;i++){//配列に対して空いた要素を探す 2014/05/09

			if(AudioName[i]==null || AudioName[i].Length == 0){
					AudioName[i] = LoadName;//AudioExとファイル名管理 2014/05/09
					bl_NotStopType[i] = NotStopFlg;//Ver.2.02追加
				// Each slot owns its own AudioSource component on this GameObject; DestroyAudio
				// removes it.
				AudioSourceType[i] = this.gameObject.AddComponent<AudioSource>();//AudioSource追加 2014/05/09
					AudioSourceType[i].Stop();
					AudioSourceType[i].clip = _AudioClipLoad;//Audioデータ格納 2014/05/09
					AudioSourceType[i].volume = AuVolume;//音量調整追加
					AudioSourceType[i].loop = LoopFlg;
					_AudioClipLoad = null;
				return;
				}
			}
		_AudioClipLoad = null;
	}

	void PlayAudio(int IndexCount,string LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType){

		// The first slot whose name matches and whose source exists is used; unknown names do
		// nothing.
		for(int i = 0; i < IndexCount; i++){//処理優先度は配列の前に入れたデータが上 2014/05/09
			if(LoadName == AudioName[i] && null != AudioSourceType[i]){
				// Stopping first makes Play restart the clip from the beginning instead of
				// starting a second overlapping playback.
				AudioSourceType[i].Stop();//音楽二つなってる現象対策
				AudioSourceType[i].Play();
				return;
			}
		}
	}
	void StopAudio(int IndexCount,string[] LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType,ref bool[] bl_NotStopType,bool Forced_Stop = false){
		
	// An empty list means all slots. Each existing source stops unless its not-stop flag is set
	// and the call is not forced.
	if(LoadName.Length==0){
			for(int i = 0;i < IndexCount;i++){

			if( null != AudioSourceType[i]){
					if(Forced_Stop == true || bl_NotStopType[i]==false){//Ver.2.02追加
					AudioSourceType[i].Stop ();//音楽ファイルを指定して停止 2014/05/09
					}
				}
			}
		}else{
			// Named stops ignore the not-stop flag. Each name stops at most one slot, the first
			// match.
			for(int s = 0;s < LoadName.Length;s++){
				for(int i = 0;i < IndexCount;i++){//配列に対して空いた要素を探す 2014/05/09

				if(LoadName[s] == AudioName[i] && null != AudioSourceType[i]){
						AudioSourceType[i].Stop ();//音楽ファイルを指定して停止 2014/05/09
					break;//これ以降の処理スルー効率化 2014.12.9
					}
				}
			}
		}

	}

	void EffectStopAudio(int IndexCount,string LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType,float StopTime){
		for(int i = 0;i < IndexCount;i++){

		//停止対象がnullだった場合の処理が出来ていなかった
		if(LoadName == AudioName[i] && null != AudioSourceType[i]){
				// Only the first matching slot is faded; the coroutine gets the slot index and the
				// array and reads the source through them every frame.
				IE_coroutine = IE_EffectStopAudio(i,AudioSourceType,StopTime);
				StartCoroutine(IE_coroutine);
				break;//処理後は抜け出す 2014.12.9
			}
		}
	}

	IEnumerator IE_EffectStopAudio(int Index,AudioSource[] AudioSourceType,float StopTime){

		// Counts down from StopTime while volume shrinks linearly from the saved value. With saved
		// volume 0.8 and StopTime 2, after 0.5 seconds 1.5 remains and the volume is 1.5*0.8/2 =
		// 0.6.
		float fStopTime = StopTime;//処理用時間
		float fVol = AudioSourceType[Index].volume;//音量保存
          do{
			fStopTime-=Time.deltaTime;

			// Clamping to zero ends the do-while exactly. With StopTime 0 or less, the first frame
			// clamps to 0, the volume is set to 0 and the loop ends after one yield.
			if(fStopTime<=0){
				fStopTime = 0;
			}
			// If the source has been destroyed or has already stopped, the fade ends early, but
			// the stop and restore below still run when the source exists.
			if (null != AudioSourceType [Index] &&
				AudioSourceType [Index].isPlaying) {
				AudioSourceType[Index].volume = (StopTime > 0 ? fStopTime*fVol / StopTime : 0);
		}else{
				break;
		}
              // Yields for one frame, so the volume steps once per frame using Time.deltaTime.
              yield return  0;
		//ループ替わり条件を引数に変更して、check性を向上させた
		} while(fStopTime != 0);

		//Stop処理はAudioClipではなく、AudioSourceに変更
		if (null != AudioSourceType [Index]) {
				AudioSourceType[Index].Stop ();//coroutine終了時に音楽ファイルを停めています
				// Puts back the volume saved before the fade, so the next Play is not silent.
				AudioSourceType[Index].volume = fVol;//次の再生用に音量を戻す
			}
          // Clears the shared reference once this fade has finished.
          IE_coroutine = null;
     }

	/// <summary>
	/// 音楽オブジェクトの破壊
	/// </summary>
	/// <param name="IndexCount">Index count.</param>
	/// <param name="LoadName">Load name.</param>
	/// <param name="AudioName">Audio name.</param>
	/// <param name="AudioSourceType">Audio source type.</param>
	void DestroyAudio(int IndexCount,string[] LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType,ref bool[] bl_NotStopType,bool Forced_Destroy = false){

		// Destroy-all path: a slot flagged not-stop survives unless Forced_Destroy is true.
		if(LoadName.Length==0){
			for(int i = 0;i < IndexCount;i++){

				if(null != AudioSourceType[i]){
					if(Forced_Destroy == true || bl_NotStopType[i] == false){//Ver.2.02 削除タイミング調整
						AudioSourceType[i].Stop ();
						AudioSourceType [i].clip = null;
						AudioName [i] = null;//破壊実行時に初期化 2014/05/15					
						bl_NotStopType[i] = false;//破壊実行時に初期化

						// The slot is emptied above before the component is destroyed, so SetAudio
						// can reuse the slot at once.
						UnityEngine.Object.Destroy (AudioSourceType [i]);
						AudioSourceType [i] = null;
					}
				}
			}
		}else{
			for(int s = 0;s < LoadName.Length;s++){

				for(int i = 0;i < IndexCount;i++){

				// Named destroys ignore the not-stop flag and free only the first slot matching
				// each name.
				if(LoadName[s] == AudioName[i] && null != AudioSourceType[i]){
						AudioSourceType[i].Stop ();

						AudioSourceType [i].clip = null;//AudioClip初期化
						AudioName [i] = null;																											
						bl_NotStopType[i] = false;//破壊実行時に初期化
						UnityEngine.Object.Destroy(AudioSourceType[i]);//AudioSourceは破壊
						AudioSourceType[i] = null;												
					break;//repeat時の効率化
					}
				}
			}
		}
		// Runs after every DestroyAudio call, even one that matched nothing, so clips whose
		// references were cleared above can be unloaded.
		Resources.UnloadUnusedAssets ();//先頭とタイミング調整 2014/05/15(15:30)
	}

		float ReturnAudioLength(int IndexCount,string LoadName,ref string[] AudioName,ref AudioSource[] AudioSourceType){

			// An empty name returns 0 without searching, and so does a name with no registered
			// slot.
			if (LoadName.Length != 0) {
				for(int i = 0;i < IndexCount;i++){
					//配列の指定要素がnullでない（AudioSourceがnullでない) AND 指定の名前のもの
					if(null != AudioSourceType[i] && LoadName == AudioName[i]){
					// Returns the clip length in seconds from the first registered slot with this
					// name.
					return AudioSourceType [i].clip.length;
					}
			}
		}
			return 0;
	}

	#endregion
}
