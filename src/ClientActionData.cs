using System.Text;
using System.Globalization;

/// <summary> クライアントから送るアクションデータを抽象化したクラス </summary>
public abstract class ClientActionData
{
	private Entity.ClientActionType _clientActionType;        // アクションの種類
	/// <summary>
	/// Stays 0 until UpdateElapsedTime is called.
	/// </summary>
	private float _elapsedTime;                        // アクション時間の経過時間

	public ClientActionData(Entity.ClientActionType clientActionType)
	{
		_clientActionType = clientActionType;
	}

	/// <summary> 現在のアクション内容をJsonArray文字列として返します。 </summary>
	public abstract string GetJsonArray();

	/// <summary> 最終更新時間を更新 </summary>
	public void UpdateElapsedTime(float elapsedTime)
	{
		_elapsedTime = elapsedTime;
	}

	/// <summary> Json配列の先頭部分の共通部分を作成 </summary>
	public string GetJsonArrayHead()
	{
		StringBuilder builder = new StringBuilder(1024);
		builder.Append( ((int)_clientActionType).ToString() );
		builder.Append(",");
		// The head is the type id, then the elapsed time, for example "3,1.5". The float uses the
		// invariant culture's format.
		builder.Append(_elapsedTime.ToString(CultureInfo.InvariantCulture));

		return builder.ToString();
	}
}
