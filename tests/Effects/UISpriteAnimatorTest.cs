/*
 * Builds one GameObject holding an atlas, a sprite and a UISpriteAnimator, then advances time with
 * PlayerLoop.Tick and checks which sprite name the animator has set after each step.
 */
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class UISpriteAnimatorTest
{
	[Fact]
	public void StepsTheSpriteThroughTheFramesOfItsPrefixInNameOrder()
	{
		PlayerLoop.Reset();
		GameObject go = new GameObject("Anim");
		UIAtlas atlas = go.AddComponent<UIAtlas>();
		foreach (string name in new[] { "walk_02", "idle", "walk_01", "walk_03" })
			atlas.spriteList.Add(new UIAtlas.Sprite { name = name });
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = "idle";
		UISpriteAnimator animator = go.AddComponent<UISpriteAnimator>();
		animator.framesPerSecond = 10;
		animator.namePrefix = "walk_";

		// At 10 frames a second a frame lasts 0.1 s: 0.05 s keeps "idle", 0.11 s in total gives
		// walk_02, then walk_03, then a wrap to walk_01; "idle" lacks the prefix and never
		// returns.
		PlayerLoop.Tick(0.05f);
		Assert.Equal("idle", sprite.spriteName);
		PlayerLoop.Tick(0.06f);
		Assert.Equal("walk_02", sprite.spriteName);
		PlayerLoop.Tick(0.11f);
		Assert.Equal("walk_03", sprite.spriteName);
		PlayerLoop.Tick(0.11f);
		Assert.Equal("walk_01", sprite.spriteName);
	}
}
