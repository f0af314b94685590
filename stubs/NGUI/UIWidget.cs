// Replacement for the NGUI toolkit's UIWidget: the base of labels, sprites and textures; keeps the colour, depth, pivot and material that the game sets; no rendering.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public Pivot pivot = Pivot.Center;
	public Material material;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public Transform cachedTransform { get { return transform; } }

	// Where the widget's unit rectangle starts, seen from its pivot: x 0 / -0.5 / -1 for left / centre / right, y 0 / 0.5 / 1 for top / middle / bottom.
	public Vector2 pivotOffset
	{
		get
		{
			int col = (int)pivot % 3, row = (int)pivot / 3;
			return new Vector2(-0.5f * col, 0.5f * row);
		}
	}

	// The widget's size in units of its scale; a label reports its text's extent.
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// No pixels here: only the position is snapped to whole units.
	public void MakePixelPerfect()
	{
		Vector3 p = cachedTransform.localPosition;
		cachedTransform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
	}
}
