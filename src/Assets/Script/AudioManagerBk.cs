/*
 * Plays looping background music and optional-loop sound effects on two separate AudioSources
 * added to this object, and exposes the most recently awakened instance through the static
 * instance field.
 */
using UnityEngine;

public class AudioManagerBk : MonoBehaviour {
	public static AudioManagerBk instance;

	[System.NonSerialized]
		public AudioSource BGMsource;
	AudioSource	        SEsource;

	void Awake(){
		instance = this;
		if(!BGMsource)	BGMsource = gameObject.AddComponent<AudioSource>();
		if(!SEsource)	SEsource  = gameObject.AddComponent<AudioSource>();
	}

	public void stopSound(){
	}

	public void playBGM( string strSoundName = "" )
	{
		stopSound();
		BGMsource.loop = true;
		BGMsource.Stop();
		// Clips are loaded by name from the Resources Bgm folder, and the source is stopped before
		// the clip is swapped.
		BGMsource.clip = Resources.Load( "Bgm/"+strSoundName ) as AudioClip;
		BGMsource.Play();
	}

	public void playSE( string strSEName = "", bool isLoop = false )
	{
		//BGMでloopした場合は正直そのままだと開始できないので
		//このタイミングでStopさせます
		SEsource.loop = isLoop;
		SEsource.Stop();
		SEsource.clip = Resources.Load( "SE/"+strSEName ) as AudioClip;
		SEsource.Play();
	}
}
