// Replacement for the NGUI toolkit's UITexture: keeps its texture (on its material) and shader; Update and OnFill are the overridable hooks that UIUVAnimTexture uses; no rendering.
using UnityEngine;

public class UITexture : UIWidget
{
	public Shader shader;

	public Texture mainTexture
	{
		get { return material != null ? material.mainTexture : null; }
		set
		{
			if (material == null)
				material = new Material(shader != null ? shader : Shader.Find("Unlit/Transparent Colored"));
			material.mainTexture = value;
		}
	}

	public virtual void Update()
	{
	}

	// Called where NGUI rebuilds the widget's geometry; nothing is drawn here, so nothing calls it.
	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
	}
}
