using UnityEngine;

[ExecuteInEditMode]
public class NumberIconSizeController : MonoBehaviour {
	
	public UILabel _numberLabel;
	
	private UISlicedSprite 	_numberIconSp;
	private float	_origXScale;
	private bool	_origXScaleCaptured;
	
	void OnEnable(){
		
		_numberIconSp = GetComponent<UISlicedSprite>();
		
		if(_numberIconSp != null && !_origXScaleCaptured)
		{
			// Captured on the first enable, so the base width is whatever scale the badge has at that
			// moment.
			_origXScale = _numberIconSp.cachedTransform.localScale.x;
			_origXScaleCaptured = true;
		}
		
		if(_numberLabel != null)
		{
			_numberLabel.mNumberIconSizeController = this;
		}
	}

	public void CheckAndChangeNumberIconSize(string numberText){
		
		// Convert.ToInt32 throws on non-numeric text and returns 0 for null. The icon sprite must
		// exist on this object or the scale lines throw.
		int iNum = System.Convert.ToInt32(numberText);
		
		// Two digits or more widen only x, by 1.6 times: a base of 20 becomes 32.
		if(iNum >= 10)//대중소 면적 1.2배 => 1.6배..
		{
			Vector3 localScale = _numberIconSp.cachedTransform.localScale;
			_numberIconSp.cachedTransform.localScale = 
				new Vector3(_origXScale*1.6f, localScale.y,localScale.z);//일단 큰건없다 ㅜㅜ 1.6
		}
		else
		{
			Vector3 localScale = _numberIconSp.cachedTransform.localScale;
			_numberIconSp.cachedTransform.localScale = 
				new Vector3(_origXScale, localScale.y,localScale.z);
		}		
	}
}
