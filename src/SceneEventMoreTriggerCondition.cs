/*
 * Holds one additional trigger condition for a scene event: an enum for the kind of condition plus
 * an integer and a string argument. The defaults are INVALID, 0 and an empty string. Clone copies
 * all three fields into a new instance. Note that RbSceneEvent.Clone adds the same instances to
 * its new list instead of calling this method.
 */
using System;
using UnityEngine; 

[Serializable]
public class SceneEventMoreTriggerCondition : System.ICloneable
{
	public	SceneEventAdditonalTriggerCondition	additionalCondition;	//! 追加的な条件を示すenum値
	public	int			argInteger;		//! 発動条件値 (整数)
	public	string		argString;		//! 発動条件値 (文字列)

	public SceneEventMoreTriggerCondition()
	{
		this.argInteger = 0;
		this.additionalCondition = SceneEventAdditonalTriggerCondition.INVALID;

		this.argString = string.Empty;
	}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new SceneEventMoreTriggerCondition();
		
		cloned.additionalCondition = this.additionalCondition;
		cloned.argInteger = this.argInteger;
		cloned.argString = this.argString;
		
		return cloned;
	}
}
