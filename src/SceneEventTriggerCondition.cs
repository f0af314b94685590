/*
 * Holds the main trigger condition of a scene event: an enum for the kind of condition plus an
 * integer and a string argument. The defaults are INVALID, 0 and an empty string rather than null.
 * Clone returns a separate copy of the three values. By contrast, RbSceneEvent.Clone assigns the
 * same triggerCondition reference, so an event and its clone share one instance unless this method
 * is called.
 */
using System;

/*=================================================================================================
  概要:	シーンイベント用[シーンイベント発動条件] クラス
            DKInspectorGUIにより編集可能
=================================================================================================*/
[Serializable]
public class SceneEventTriggerCondition : System.ICloneable
{
	public	SceneEventAdditonalTriggerCondition	additionalCondition;	//! 追加的な条件を示すenum値
	public	int		argInteger;				//! 発動条件値 (整数)
	public	string	argString;				//! 発動条件値 (文字列)

	public SceneEventTriggerCondition()
	{
		this.argInteger = 0;
		this.additionalCondition = SceneEventAdditonalTriggerCondition.INVALID;

		this.argString = string.Empty;
	}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new SceneEventTriggerCondition();
		
		cloned.additionalCondition = this.additionalCondition;
		cloned.argInteger = this.argInteger;
		cloned.argString = this.argString;
		
		return cloned;
	}
}
