using UnityEngine;

/// <summary>
/// 버튼 데이터.
/// </summary>
public class BtData
{
	/// <summary>
	/// The key is looked up in CoreCapDbMgr when _isCoreCapDb is true, and in CapDbMgr otherwise.
	/// </summary>
	public string  _btNameCapId; // 버튼 이름 CAP Id.
	public CallbackType _cb; // CB.
	/// <summary>
	/// Nothing shown here reads this flag.
	/// </summary>
	public bool	_activateButton; // 버튼 활성화 여부.

    public bool _isCoreCapDb;

	public BtData( string btNameCapId, CallbackType cb = null, bool activateButton = true, bool isCoreCapDb = false )
	{
		_btNameCapId	= btNameCapId;
		
		// With no callback, _cb keeps its default of null.
		if ( cb != null )
		{
			_cb		= cb;
		}
		
		_activateButton	= activateButton;

        _isCoreCapDb    = isCoreCapDb;
	}
}
