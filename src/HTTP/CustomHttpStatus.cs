/*
 * Extra HTTP-style status codes for a connection timeout or failed send.
 */
using UnityEngine;


namespace HTTP {
	public enum CustomHttpStatus {
		ConnectionTimeout = 598,	// 鯖との通信がタイムアウトしちゃったよもう...
		UnknownError = 599,			// Unity 鯖への送信で失敗しちゃったよもう...
	}
}
