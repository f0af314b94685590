/*
 * Holds one speech line as six per-language texts.
 */
using UnityEngine;

public class SceneEventSpeechRecord {

	public string kr;
	public string jp;
	public string en;
	public string tcn;
	public string scn;
	public string ger;

	/// <summary>
	/// Returns the first non-empty text in the fixed order kr, jp, en, tcn, scn, ger, or null if
	/// all are empty; for example, an empty kr and a set jp give jp.
	/// </summary>
	public string GetString() {
		if(!string.IsNullOrEmpty(kr)) { // 문자열이 empty string("")이거나 null인 경우 true를 반환
			return kr;
		}
		if(!string.IsNullOrEmpty(jp)) {
			return jp;
		}
		if(!string.IsNullOrEmpty(en)) {
			return en;
		}
		if(!string.IsNullOrEmpty(tcn)) {
			return tcn;
		}
		if(!string.IsNullOrEmpty(scn)) {
			return scn;
		}
		if(!string.IsNullOrEmpty(ger)) {
			return ger;
		}
		return null;
	}
}
