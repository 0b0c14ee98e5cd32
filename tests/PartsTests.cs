/*
 * Each test starts a fresh Play in a scene, then calls the component directly. It checks either
 * the host's lines in Engine.Lines or the component's own state. Source reads AudioSource state
 * straight from the AudioManager singleton, so the audio checks see what is really playing and at
 * what volume.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The parts under the screens: audio, buttons, render order.
public class PartsTests
{
	/// <summary>
	/// Returns the first source whose clip has that name, or null when none has it; the check after
	/// _BGM_Destroy relies on the null.
	/// </summary>
	static AudioSource Source(string clip)
	{
		return AudioManager.instance.gameObject.GetComponents<AudioSource>().FirstOrDefault(s => s.clip != null && s.clip.name == clip);
	}

	[Fact]
	public void AudioManagerSetsPlaysStopsFadesAndDestroys()
	{
		var play = new Play("BadEndMng");
		var audio = AudioManager.instance;
		// Keep gets the extra true argument and Drop does not. After _BGM_StopALL, Drop is seen
		// stopped while Keep still plays.
		audio._BGM_SetData("Keep", true);
		audio._BGM_SetData("Drop");
		audio._BGM_Play("Keep");
		audio._BGM_Play("Drop");
		audio._BGM_StopALL();
		Assert.True(play.Saw("stop Drop"));
		Assert.True(Source("Keep").isPlaying);
		audio._BGM_Stop("Keep");
		Assert.False(Source("Keep").isPlaying);
		audio._BGM_Play("Keep");
		// In a one-second fade, the volume at half time is expected between 0.3 and 0.7. After the
		// fade the source is stopped and its volume is back at 1.
		audio._BGM_EffectStop("Keep", 1f);
		play.Do("wait 0.5");
		Assert.InRange(Source("Keep").volume, 0.3f, 0.7f);
		play.Do("wait 0.6");
		Assert.False(Source("Keep").isPlaying);
		Assert.Equal(1f, Source("Keep").volume); // the next play is heard again
		audio._BGM_Destroy("Keep");
		// The wait lets the destroy take effect before Source is expected to find nothing.
		play.Do("wait 0.1");
		Assert.Null(Source("Keep"));
		audio._BGM_Play("Keep");
		Assert.Equal(2, Engine.Lines.Count(l => l == "play Keep (loop)"));
		// a sound played again takes the volume and loop it is played with now
		audio._SE_Play("Water");
		audio._SE_PlayVolume("Water", 0.2f, true);
		Assert.Equal(0.2f, Source("Water").volume);
		Assert.True(Source("Water").loop);
		play.NoErrors();
	}

	[Fact]
	public void AudioManagerDropsASoundWhenItsSlotsAreFull()
	{
		var play = new Play("BadEndMng");
		// Six sounds are set. The fifth is still heard and the sixth is not, so the slots are full
		// once five are taken.
		for (int i = 1; i <= 6; i++) AudioManager.instance._BGM_SetData("Bgm" + i);
		AudioManager.instance._BGM_Play("Bgm5");
		AudioManager.instance._BGM_Play("Bgm6");
		Assert.True(play.Saw("play Bgm5 (loop)"));
		Assert.False(play.Saw("play Bgm6 (loop)"));
	}

	[Fact]
	public void AudioManagerBkPlaysTheNamedClips()
	{
		var play = new Play("TopScene");
		var bk = Engine.SceneObject("Sound").AddComponent<AudioManagerBk>();
		bk.playBGM("Title");
		bk.playSE("Door");
		Assert.True(play.Saw("play Title (loop)"));
		Assert.True(play.Saw("play Door"));
	}

	/// <summary>
	/// Each Hit overload logs its own form, so the list shows which argument form the button sent.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public List<string> got = new List<string>();
		void Hit() { got.Add("none"); }
		void Hit(int n) { got.Add("int " + n); }
		void Hit(string s) { got.Add("string " + s); }
		void Hit(string[] a) { got.Add("array " + string.Join("/", a)); }
	}

	[Fact]
	public void GameButtonManagerSendsEachArgumentForm()
	{
		var play = new Play("TopScene");
		var manager = Engine.SceneObject("Manager");
		manager.tag = "GameManager";
		var receiver = manager.AddComponent<Receiver>();
		var own = Engine.SceneObject("Own").AddComponent<Receiver>();
		var button = Engine.SceneObject("Button", own.transform).AddComponent<GameButtonManager>();
		button.functionName = "Hit";
		// Sets the button's four fields, then sends OnClick. By default self is on, and the calls
		// land on the GameManager-tagged object.
		void Press(int n, string s, bool arr = false, bool self = true)
		{
			button.intArgument = n; button.strArgument = s; button.arrFlg = arr; button.selfFlg = self;
			button.SendMessage("OnClick");
		}
		Press(0, "");
		Press(4, "");
		Press(0, "Key");
		Press(2, "Item2");
		Press(0, "", arr: true);
		Press(7, "", self: false);
		// Read with the presses. With 0 and "", Hit gets no argument. A nonzero int or a non-empty
		// string is sent alone. Both together, or arr on, send an array of the int and the string,
		// so 0 with "" gives "0/".
		Assert.Equal(new[] { "none", "int 4", "string Key", "array 2/Item2", "array 0/" }, receiver.got);
		// With self off, the message goes to the button's parent, Own, instead of the manager.
		Assert.Equal(new[] { "int 7" }, own.got);
		play.NoErrors();
	}

	[Fact]
	public void RenderFrontThanNGUISetsItsAndItsChildrensRenderQueue()
	{
		var play = new Play("TopScene");
		var front = Engine.SceneObject("Front", null, false, false);
		var child = Engine.SceneObject("Child", front.transform);
		front.AddComponent<Renderer>();
		child.AddComponent<Renderer>();
		front.AddComponent<RenderFrontThanNGUI>();
		// Activation comes after both renderers and the component are added, so the component
		// finds the child already in place.
		front.SetActive(true);
		play.Do("wait 0.1");
		// Both the object's own renderer and its child's must carry queue 4000.
		Assert.Equal(4000, front.renderer.material.renderQueue);
		Assert.Equal(4000, child.renderer.material.renderQueue);
		play.NoErrors();
	}
}
