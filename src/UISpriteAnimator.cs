/*
 * Plays a flipbook on the attached sprite by cycling its name through the atlas sprites whose
 * names start with the prefix, sorted by name. The list is built at Start and rebuilt whenever the
 * prefix changes. In play mode, each frame adds the elapsed time, steps one frame per elapsed
 * period and wraps back to the first sprite.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/UI/Sprite Animator")]
[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimator : MonoBehaviour
{
	[SerializeField] float m_FPS = 30;
	[SerializeField] string m_prefix = string.Empty;
		
	UISprite m_sprite;
	List<UIAtlas.Sprite> m_atlasSprites = new List<UIAtlas.Sprite>();
	float m_delta = 0;
	int m_spriteIndex = 0;
	
	public float framesPerSecond
	{
		get		{ return m_FPS; }
		set		{ m_FPS = value; }
	}
	
	public string namePrefix
	{
		get		{ return m_prefix; }
		set
		{
			if ( m_prefix != value )
			{
				m_prefix = value;
				RebuildSpriteList();
			}
		}
	}
	
	System.Comparison<UIAtlas.Sprite> SpriteNameComparison = new System.Comparison<UIAtlas.Sprite>(delegate(UIAtlas.Sprite a, UIAtlas.Sprite b) 
	{
		if(a == null)
		{
			if(b == null) return 0;			
			return -1;
		}
		if(b == null)	return 1;
		
		return string.Compare(a.name, b.name);
	});
	
	
	void Start()
	{
		RebuildSpriteList();
	}
	
	void Update()
	{
		if ( Application.isPlaying )
			InternalUpdate( Time.deltaTime );
	}
	
	void InternalUpdate( float deltaTime )
	{
		if(m_sprite == null)
			m_sprite = GetComponent<UISprite>();
		
		if ( m_atlasSprites.Count > 1 )
		{
			m_delta += deltaTime;
			
			// At 30 FPS the period is about 0.033 s. A zero or negative FPS gives a period of 0,
			// so any positive delta steps one frame and the accumulator resets to zero.
			float rate = m_FPS > 0f ? 1f / m_FPS : 0f;
		
			if ( rate < m_delta )
			{
				m_delta = rate > 0f ? m_delta - rate : 0f;
			
				// Only one frame steps per update, so any extra elapsed time stays in the
				// accumulator.
				if ( ++m_spriteIndex >= m_atlasSprites.Count )
					m_spriteIndex = 0;
	
				m_sprite.spriteName = m_atlasSprites[ m_spriteIndex ].name;
			}
		}
	}
	
	/// <summary>
	/// Parse the list of sprites for this animation
	/// </summary>
	
	void RebuildSpriteList()
	{
		if(m_sprite == null)
			m_sprite = GetComponent<UISprite>();
		
		m_atlasSprites.Clear();
		
		if ( m_sprite == null || m_sprite.atlas == null )
			return;
		
		List<UIAtlas.Sprite> spriteList = m_sprite.atlas.spriteList;
		
		for( int i = 0, imax = spriteList.Count; i < imax; ++i )
		{
			UIAtlas.Sprite sprite = spriteList[i];
			
			if ( string.IsNullOrEmpty(m_prefix) || sprite.name.StartsWith( m_prefix ) )
				m_atlasSprites.Add(sprite);
		}
		
		m_atlasSprites.Sort(SpriteNameComparison);
	}
}
