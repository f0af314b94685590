// Replacement for the NGUI toolkit's UISprite: keeps the sprite name and atlas that the game sets; no rendering.
public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
}
