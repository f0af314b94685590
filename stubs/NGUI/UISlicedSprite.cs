// Replacement for the NGUI toolkit's UISlicedSprite (NGUI 2.x): a UISprite drawn nine-sliced; nothing of its own here.
public class UISlicedSprite : UISprite
{
}
