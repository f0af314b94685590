// Replacement for the NGUI toolkit's UIAtlas (NGUI 2.x): the list of its sprites by name; no art.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
	}

	public List<Sprite> spriteList = new List<Sprite>();
}
