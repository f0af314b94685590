// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	// A blank shader of that name (shaders are art, never shipped)
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

		Shader() { }

		public static Shader Find(string name)
		{
			Shader shader;
			if (!s_shaders.TryGetValue(name, out shader))
			{
				shader = new Shader();
				shader.name = name;
				s_shaders[name] = shader;
			}
			return shader;
		}

		internal static void Reset() { s_shaders.Clear(); }
	}
}
