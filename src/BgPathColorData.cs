/// <summary>
/// A battle background: its texture's path and its tint.
/// </summary>
public class BgPathColorData
{
	public string _path;
	public float _r;
	public float _g;
	public float _b;

	public BgPathColorData(string path, float r, float g, float b)
	{
		_path = path;
		_r = r;
		_g = g;
		_b = b;
	}
}
