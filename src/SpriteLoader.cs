using UnityEngine;

/// <summary>
/// Puts a texture from the resources on an NGUI texture widget, tinted if a colour is given. A
/// texture that is not there leaves the widget blank.
/// </summary>
public static class SpriteLoader
{
	public static void LoadSprite(UITexture texture, string path, Color? color = null)
	{
		if(texture == null) {
			return;
		}
		Texture2D texture2D = null;
		if(!string.IsNullOrEmpty(path)) {
			texture2D = RbResources.Instance.Load(path, typeof(Texture2D)) as Texture2D;
		}
		texture.mainTexture = texture2D;
		if(color.HasValue) {
			texture.color = color.Value;
		}
	}
}
