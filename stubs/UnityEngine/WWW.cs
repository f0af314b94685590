// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Real HTTP (HttpClient), started in the constructor: a GET, or a POST when there is data. Poll
	// isDone from a coroutine, or yield the WWW. file:// URLs read the file.
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		static readonly List<WWW> s_inFlight = new List<WWW>();

		readonly CancellationTokenSource _cancel = new CancellationTokenSource();
		readonly Task _task;
		byte[] _bytes;
		string _error;
		Dictionary<string, string> _responseHeaders = new Dictionary<string, string>();

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				_task = Task.Run(() => ReadFile(url.Substring(7)));
			else
				_task = Task.Run(() => Send(url, postData, headers));
			lock (s_inFlight) s_inFlight.Add(this);
		}

		public string url { get; private set; }
		public bool isDone { get { return _task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }

		// Empty until done
		public byte[] bytes { get { return isDone && _bytes != null ? _bytes : new byte[0]; } }
		public string text { get { return isDone && _bytes != null ? Encoding.UTF8.GetString(_bytes) : string.Empty; } }
		// null on success; "<status> <reason>" on an HTTP failure; the failure's message otherwise
		public string error { get { return isDone ? _error : null; } }
		// Upper-case names, and STATUS for the status line, as Unity 4 gives them
		public Dictionary<string, string> responseHeaders { get { return isDone ? _responseHeaders : new Dictionary<string, string>(); } }

		public void Dispose() { _cancel.Cancel(); }

		async Task Send(string url, byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				}
				if (headers != null)
				{
					foreach (KeyValuePair<string, string> header in headers)
					{
						if (request.Content != null && string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
							request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(header.Value);
						else if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
							request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
					}
				}
				using (HttpResponseMessage response = await s_client.SendAsync(request, _cancel.Token))
				{
					_bytes = await response.Content.ReadAsByteArrayAsync(_cancel.Token);
					Dictionary<string, string> received = new Dictionary<string, string>();
					received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers) received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers) received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					_responseHeaders = received;
					if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				while (e.InnerException != null) e = e.InnerException;
				_error = e.Message;
			}
		}

		void ReadFile(string path)
		{
			try
			{
				_bytes = File.ReadAllBytes(path);
			}
			catch (Exception e)
			{
				_error = e.Message;
			}
		}

		public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }

		// Form encoding: letters, digits and -_. stay, a space becomes +, the rest %XX of its bytes
		public static string EscapeURL(string s, Encoding e)
		{
			if (s == null) return null;
			StringBuilder sb = new StringBuilder();
			foreach (byte b in e.GetBytes(s))
			{
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.')
					sb.Append(c);
				else if (c == ' ')
					sb.Append('+');
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}

		// For PlayerLoop.Run: waits up to that long for any request in flight
		internal static void WaitForPending(TimeSpan timeout)
		{
			List<Task> tasks = new List<Task>();
			lock (s_inFlight)
			{
				s_inFlight.RemoveAll(w => w.isDone);
				foreach (WWW w in s_inFlight) tasks.Add(w._task);
			}
			if (tasks.Count > 0) Task.WaitAny(tasks.ToArray(), timeout);
		}

		internal static void Reset()
		{
			lock (s_inFlight)
			{
				foreach (WWW w in s_inFlight) w._cancel.Cancel();
				s_inFlight.Clear();
			}
		}
	}
}
