// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		string _text;
		byte[] _bytes;

		public TextAsset() : this(string.Empty) { }
		public TextAsset(string text)
		{
			_text = text ?? string.Empty;
		}

		internal TextAsset(string name, string text, byte[] bytes)
		{
			base.name = name;
			_text = text;
			_bytes = bytes;
		}

		public string text { get { return _text; } }
		public byte[] bytes { get { return _bytes ?? (_bytes = Encoding.UTF8.GetBytes(_text)); } }

		public override string ToString() { return _text; }
	}
}
