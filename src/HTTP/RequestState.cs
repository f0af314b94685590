using UnityEngine;

namespace HTTP
{
	/// <summary>
	/// リクエスト状態.
	/// </summary>
	public enum RequestState
	{
		/// <summary>
		/// A request moves from Waiting to Reading to Done, in declared order.
		/// </summary>
		Waiting,	// 前ならびに待ち.
		Reading,	// 通信待ち.
		/// <summary>
		/// Done means the reply is in but not yet delivered to its caller.
		/// </summary>
		Done,		// 完了通知待ち.
	}
}
