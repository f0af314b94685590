/*
 * Input for the comment pop-up. It holds the receiver's id and name, whether a conspiracy point
 * can be earned today and its reset time. It also holds a starting text and the id of the message
 * being replied to.
 */
using System;
using SecureTypeForUnity;

public class CommentInputUiData : PopUpUiData
{
	/// <summary>
	/// The defaults are an empty starting text and a replied message id of -1, both passed through
	/// unchanged.
	/// </summary>
	public CommentInputUiData(long receiverPlayerId, string receiverLeaderName, bool getConspiracyPointToday, DateTime conspiracyPointResetDateTime, string greetingMsg = "", long repliedMsgId = -1) : base(UiId.PopUpUi_CommentInputPopUpUi, false)
	{
		this._receiverPlayerId = receiverPlayerId;
		this._receiverLeaderName = receiverLeaderName;
		this._getConspiracyPointToday = getConspiracyPointToday;
		this._conspiracyPointResetDateTime = conspiracyPointResetDateTime;
		this._greetingMsg = greetingMsg;
		this._repliedMsgId = repliedMsgId;
	}
	public long _receiverPlayerId { get ; private set ; }
	public string _receiverLeaderName { get ; private set ; }
	public bool _getConspiracyPointToday { get ; private set ; }
	public DateTime _conspiracyPointResetDateTime { get ; private set ; }
	public string _greetingMsg;
	public long _repliedMsgId;
}
