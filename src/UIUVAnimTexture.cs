/*
 * Draws a texture quad whose UV window scrolls over time. Update adds speed times frame time to an
 * offset, and OnFill shifts the configured UV rectangle by that offset.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/UVAnimTexture")]
[ExecuteInEditMode]
public class UIUVAnimTexture : UITexture
{
	[SerializeField] Rect m_uvRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
	[SerializeField] Vector2 m_uvSpeed = new Vector2(0.0f, 0.0f);
	
	Vector2 m_uvPos = new Vector2(0.0f, 0.0f);
	
	public Rect UvRect
	{
		get    {   return m_uvRect;    }
		set    {    m_uvRect = value;  }
	}
	public Vector2 uvSpeed
	{
		get    {    return m_uvSpeed;  }
		set    {    m_uvSpeed = value; }
	}
	
	public override void Update ()
	{
		base.Update();
		
		// A zero speed leaves the offset where it is, so the scrolling pauses instead of
		// resetting.
		if(m_uvSpeed == Vector2.zero)		return;
		
		m_uvPos.x += Time.deltaTime * m_uvSpeed.x;
		m_uvPos.y += Time.deltaTime * m_uvSpeed.y;
	}
	
	public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
		// The quad spans one unit in local space, with corners ordered top-right, bottom-right,
		// bottom-left, top-left; the UV and colour lists follow the same order.
		verts.Add(new Vector3( 1f,  0f, 0f));
		verts.Add(new Vector3( 1f, -1f, 0f));
		verts.Add(new Vector3( 0f, -1f, 0f));
		verts.Add(new Vector3( 0f,  0f, 0f));
		
		// For example, a rect of (0,0,1,1) with speed (0.5,0) after 2 s gives U from 1 to 2.
		float uvMinX = m_uvRect.xMin + m_uvPos.x;
		float uvMaxX = m_uvRect.xMax + m_uvPos.x;
		float uvMinY = m_uvRect.yMin + m_uvPos.y;
		float uvMaxY = m_uvRect.yMax + m_uvPos.y;
		
		uvs.Add(new Vector2(uvMaxX , uvMaxY));
		uvs.Add(new Vector2(uvMaxX , uvMinY));
		uvs.Add(new Vector2(uvMinX , uvMinY));
		uvs.Add(new Vector2(uvMinX , uvMaxY));
		
		cols.Add(	color);
		cols.Add(	color);
		cols.Add(	color);
		cols.Add(	color);
	}
}
