// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Globalization;

namespace UnityEngine
{
	public struct Rect
	{
		float _x, _y, _width, _height;

		public Rect(float x, float y, float width, float height) { _x = x; _y = y; _width = width; _height = height; }

		public float x { get { return _x; } set { _x = value; } }
		public float y { get { return _y; } set { _y = value; } }
		public float width { get { return _width; } set { _width = value; } }
		public float height { get { return _height; } set { _height = value; } }

		public float xMin { get { return _x; } set { float xMax = this.xMax; _x = value; _width = xMax - _x; } }
		public float yMin { get { return _y; } set { float yMax = this.yMax; _y = value; _height = yMax - _y; } }
		public float xMax { get { return _x + _width; } set { _width = value - _x; } }
		public float yMax { get { return _y + _height; } set { _height = value - _y; } }
		/// <summary>
		/// Only a getter here, unlike Unity's Rect, whose center can also be set, moving the rect
		/// to centre on the value while keeping its width and height.
		/// </summary>
		public Vector2 center { get { return new Vector2(_x + _width / 2f, _y + _height / 2f); } }

		public bool Contains(Vector2 p) { return p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax; }

		public static bool operator ==(Rect a, Rect b) { return a._x == b._x && a._y == b._y && a._width == b._width && a._height == b._height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object other) { return other is Rect && this == (Rect)other; }
		public override int GetHashCode() { return _x.GetHashCode() ^ (_width.GetHashCode() << 2) ^ (_y.GetHashCode() >> 2) ^ (_height.GetHashCode() >> 1); }
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", _x, _y, _width, _height);
		}
	}
}
