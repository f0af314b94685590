/*
 * Draws a full-screen tinted quad for fades, with one cached fader for each of three layers in a
 * static array. GetInstance creates a fader on demand under the first camera found, at the layer's
 * Z depth. StartFade and SetColorNow set the target color and alpha. Update then moves the current
 * alpha toward the target and rebuilds the vertex colors through UpdateMesh, which hides the
 * renderer whenever alpha is zero.
 */
using UnityEngine; 
using System; 


[ExecuteInEditMode()]
public class SfxScreenFader : MonoBehaviour {

	static String[] m_objNames = {"_ScreenFader(Layer0)_", "_ScreenFader(Layer1)_", "_ScreenFader(Layer2)_",}; // 이름은 종류 구분용도임.


	/// <summary>
	/// Slots are filled by GetInstance or Awake and cleared in OnDestroy, so a destroyed fader is
	/// recreated on the next GetInstance call.
	/// </summary>
	static SfxScreenFader[] s_instances = new SfxScreenFader[3];


	public float m_currAlpha = 0.0f;
	/// <summary>
	/// m_prevAlpha is where the current fade started; m_lerpTimer runs from 0 to 1 at m_fadeSpeed
	/// per second.
	/// </summary>
	public float m_prevAlpha = 0.0f;
	public float m_wantAlpha = 0.0f;
	public Color m_colorRGB = Color.clear;
	float m_lerpTimer = 0;
	float m_fadeSpeed = 0.0f;

	Vector3[] verts = new Vector3[4];
	int[] indices = new int[6]; 
	Color[] colors = new Color[4];

	public SfxLayerType m_layer = SfxLayerType.Null;


	private Material m_material;
	private Mesh m_mesh;
	private MeshFilter m_filter;
	private MeshRenderer m_renderer;

	/// <summary>
	/// Set when UpdateMesh could not apply colors, either before Start has built the mesh or while
	/// alpha is zero; OnWillRenderObject retries then.
	/// </summary>
	private bool m_needRefresh = false;

	Camera m_camera;

	void Reset() {
		m_colorRGB = Color.clear;
		m_currAlpha = m_prevAlpha = m_wantAlpha = 0.0f;
		m_lerpTimer = 0.0f;
		m_fadeSpeed = 0.0f;
	}


	/// <summary>
	/// Applies color and alpha at once with no fade. It compares against the target alpha, so a
	/// call matching an ongoing fade's color and target changes nothing.
	/// </summary>
	public void SetColorNow(Color color) {
		if(m_colorRGB.r != color.r || m_colorRGB.g != color.g || m_colorRGB.b != color.b
		   || m_wantAlpha != color.a) {

			m_colorRGB = color;
			m_wantAlpha = m_currAlpha = color.a;

			UpdateMesh();
		}
	}

	public void StartFade(Color colorRGB, float wantAlpha, float timeout) {
		bool redrawEnable = false;
		if(m_colorRGB.r != colorRGB.r || m_colorRGB.g != colorRGB.g || m_colorRGB.b != colorRGB.b) {
			m_colorRGB = colorRGB;
			redrawEnable = true;
		}
		m_wantAlpha = wantAlpha;
		// A zero timeout jumps straight to the target. Otherwise a timeout of 0.5 gives speed 2,
		// so the timer reaches 1 after 0.5 s; a negative timeout becomes 0.0001 and finishes in
		// about one frame.
		if(timeout == 0.0f) {
			m_prevAlpha = m_currAlpha = m_wantAlpha;
			redrawEnable = true;
		}
		else {
			m_prevAlpha = m_currAlpha;
			m_fadeSpeed = 1.0f / Mathf.Max(timeout, 0.0001f);
			m_lerpTimer = 0.0f;
		}

		if(redrawEnable) {
			UpdateMesh();
		}
	}

	/// <summary>
	/// Any other layer, including Null, maps to slot 0.
	/// </summary>
	static int ConvLayerToFaderIndex(SfxLayerType type) {
		switch(type) {
		case SfxLayerType.ScreenFader0:
			return 0;
		case SfxLayerType.ScreenFader1:
			return 1;
		case SfxLayerType.ScreenFader2:
			return 2;
		}
		return 0;
	}

	public static SfxScreenFader GetInstance(SfxLayerType type) { //sfx container에 의해 사용되는 메서드
	
		int index = ConvLayerToFaderIndex(type);
	
		if(s_instances[index] == null){
			GameObject obj = null;

			obj = new GameObject(m_objNames[index]);

			float z = SfxUtil.Z_SFX_FADER_LAYER0;
			if(type == SfxLayerType.ScreenFader1) {
				z = SfxUtil.Z_SFX_FADER_LAYER1;
			}
			else if(type == SfxLayerType.ScreenFader2) {
				z = SfxUtil.Z_SFX_FADER_LAYER2;
			}
			
			Camera camera = FindObjectOfType(typeof(Camera)) as Camera;
			if(camera != null) {
				obj.transform.parent = camera.transform;
			}

			obj.transform.localPosition = new Vector3(0.0f, 0.0f, z);

			// AddComponent runs Awake while m_layer is still Null, so the slot is filled here
			// rather than by Awake.
			SfxScreenFader instance = obj.AddComponent<SfxScreenFader>();
			instance.m_layer = type; //sfx container에서 받아온 layer 정보로 레이어를 설정함.

			s_instances[index] = instance;
		}
		return s_instances[index];
	}

	void Awake() {
		Reset();

		// Registers faders placed in a scene with a layer already set; a later one on the same
		// layer takes over the slot.
		if(m_layer != SfxLayerType.Null) {
			int index = ConvLayerToFaderIndex(m_layer);
			s_instances[index] = this;
		}
	}

	void OnDestroy() { //게임 오브젝트가 파괴되고 나서 호출됨
		if(m_layer != SfxLayerType.Null) {
			int index = ConvLayerToFaderIndex(m_layer);
			s_instances[index] = null;
		}
	}

	void Start() {
		m_camera = FindObjectOfType(typeof(Camera)) as Camera;
		
		if(m_camera != null) {
			// The quad's corners are at ±0.5, so this scale makes it 1024 by 1280 units.
			transform.localScale = new Vector3(1024.0f, 1280.0f, 0.0f);
		}
		
		String shaderName;
		switch(m_layer) {
		case SfxLayerType.ScreenFader0:
			shaderName = "Custom/ScreenFader_Layer0";
			break;
		case SfxLayerType.ScreenFader1:
		// Every layer other than ScreenFader0 uses the Layer1 shader.
		default:
			shaderName = "Custom/ScreenFader_Layer1";
			break;
		}

		Shader shader = Shader.Find(shaderName);
		if(shader == null) {
			Debug.Log("no diffuse shader");
		}

		m_material = new Material(shader);
		m_filter = gameObject.GetComponent<MeshFilter>();
		if(m_filter == null) {
			m_filter = gameObject.AddComponent<MeshFilter>();
		}

		m_renderer = gameObject.GetComponent<MeshRenderer>();
		if(m_renderer == null) {
			m_renderer = gameObject.AddComponent<MeshRenderer>();
		}
		m_renderer.material = m_material;

		m_mesh = new Mesh();

		verts[0] = new Vector3( 0.5f, 0.5f, 0.0f);
		verts[1] = new Vector3( 0.5f,-0.5f, 0.0f);
		verts[2] = new Vector3(-0.5f,-0.5f, 0.0f);
		verts[3] = new Vector3(-0.5f, 0.5f, 0.0f);

		Color color32 = new Color(0, 0, 0, m_currAlpha);
		colors[0] = color32;
		colors[1] = color32;
		colors[2] = color32;
		colors[3] = color32;

		indices[0] = 0;
		indices[1] = 1;
		indices[2] = 2;
		indices[3] = 2;
		indices[4] = 3;
		indices[5] = 0;

		m_mesh.vertices = verts;
		m_mesh.triangles = indices;
		m_mesh.colors = colors;
		m_mesh.RecalculateBounds();

		m_filter.mesh = m_mesh;

		m_renderer.enabled = (m_currAlpha == 0.0f) ? false : true;
	}

	void Update() {

		if(m_currAlpha != m_wantAlpha) {
			m_lerpTimer += Time.deltaTime * m_fadeSpeed;
			m_lerpTimer = Mathf.Clamp(m_lerpTimer, 0.0f, 1.0f);

			m_currAlpha = Mathf.Lerp(m_prevAlpha, m_wantAlpha, m_lerpTimer);
			//마지막 값이 0이라면 내림해준다.
			float tmp = (1.0f / 255.0f);
			// When fading down, alpha under 1/255 snaps to 0 so the renderer switches off.
			if(m_wantAlpha < m_prevAlpha) {
				if(m_currAlpha < tmp) {
					m_currAlpha = 0.0f;
				}
			}

			UpdateMesh();
		}
	}

	void OnWillRenderObject() {
		if(m_needRefresh) {
			UpdateMesh();
		}
	}

	/// <summary>
	/// Returns true only when the mesh exists and alpha is above zero; the vertex colors are then
	/// rebuilt from the current RGB and alpha.
	/// </summary>
	bool UpdateMesh() {

		if(m_mesh == null) {
			m_needRefresh = true;
			return false;
		}

		bool isVisible = (m_currAlpha == 0.0f) ? false : true;

		m_renderer.enabled = isVisible;

		if(isVisible) {
			Color color32 = new Color(m_colorRGB.r, m_colorRGB.g, m_colorRGB.b, m_currAlpha);
			colors[0] = color32;
			colors[1] = color32;
			colors[2] = color32;
			colors[3] = color32;

			m_mesh.Clear();

			m_mesh.vertices = verts;
			m_mesh.triangles = indices;
			m_mesh.colors = colors;

			m_needRefresh = false;

			return true;
		}
		else {
			m_needRefresh = true;
			return false;
		}
	}
}
