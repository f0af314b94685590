using UnityEngine;

/// <summary>
/// Plays the game's sounds: effects from Resources/Sound/Se, and each screen's background music
/// from Resources/Sound/Bgm, named after the screen's UiId. A sound that is not there plays
/// nothing.
/// </summary>
public class SoundMgrCtrl
{
	private const string SE_PATH = "Sound/Se/";
	private const string BGM_PATH = "Sound/Bgm/";

	// The source that plays the music, once some has played
	private AudioSource _bgmSource = null;
	private AudioSource _amientSource2 = null;

	public void OneShotPlay(string seName)
	{
		SfxUtil.PlaySound(LoadClip(SE_PATH + seName));
	}

	public void PlayEffectSound(string seName)
	{
		OneShotPlay(seName);
	}

	/// <summary>
	/// Plays the screen's music in a loop: bgmIndex -1 picks its own, 0 and above one of its
	/// variants (UiId_index). A screen without music leaves the current music playing.
	/// </summary>
	public void BgmPlay(UiId uiId, int bgmIndex)
	{
		string path = BGM_PATH + uiId.ToString();
		if(bgmIndex >= 0) {
			path += "_" + bgmIndex;
		}
		AudioClip clip = LoadClip(path);
		if(clip != null) {
			_bgmSource = SfxUtil.PlaySound(clip, true);
		}
	}

	public void StopBgm()
	{
		if(_bgmSource != null) {
			_bgmSource.Stop();
		}
	}

	/// <summary>
	/// Stops the music that plays and plays the named music (Resources/Sound/Bgm), in a loop or once.
	/// </summary>
	public void PlayBgmAndStopPrevBgm(string bgmName, bool isLoop)
	{
		StopBgm();
		AudioClip clip = LoadClip(BGM_PATH + bgmName);
		if(clip != null) {
			_bgmSource = SfxUtil.PlaySound(clip, isLoop);
		}
	}

	/// <summary>
	/// Plays a voice line, by its sound id (Resources/Sound/Voice).
	/// </summary>
	public void PlaySystemVoice(int soundDbId)
	{
		PlayVoice(soundDbId.ToString());
	}

	// A voice line by its name (Resources/Sound/Voice).
	public void PlayVoice(string voiceName)
	{
		SfxUtil.PlaySound(LoadClip("Sound/Voice/" + voiceName));
	}

	// The voice line that goes with an effect, named after it.
	public void SfxVoicePlay(string sfxId)
	{
		PlayVoice(sfxId);
	}

	// The looping effect sounds: the ambient loops (PlayAmientAudio2)
	public void StopLoopEffectSound()
	{
		StopAmientAudio2();
	}

	public void StopLoopEffectSound2()
	{
		StopAmientAudio2();
	}

	// Pauses the music while the app is in the background; PlayBgm plays it on.
	public void PauseBgm()
	{
		if(_bgmSource != null) {
			_bgmSource.Pause();
		}
	}

	// Plays again the music that StopBgm stopped.
	public void PlayBgm()
	{
		if(_bgmSource != null && _bgmSource.clip != null) {
			_bgmSource.Play();
		}
	}

	// Plays the named ambient sound (Resources/Sound/Se) in a loop, over the music, until StopAmientAudio2.
	public void PlayAmientAudio2(string seName)
	{
		StopAmientAudio2();
		AudioClip clip = LoadClip(SE_PATH + seName);
		if(clip != null) {
			_amientSource2 = SfxUtil.PlaySound(clip, true);
		}
	}

	public void StopAmientAudio2()
	{
		if(_amientSource2 != null) {
			_amientSource2.Stop();
		}
	}

	AudioClip LoadClip(string path)
	{
		return RbResources.Instance.Load(path, typeof(AudioClip)) as AudioClip;
	}
}
