/*
 * Serializable pairing of a name string with a list of audio clips.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BgSubSoundData
{
	public string						_probDbDataName;
	public List<AudioClip>				_bgSubSoundList = new List<AudioClip>();
}
