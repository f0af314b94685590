using UnityEngine;


//db에서 페이드인/아웃 기능이 onoff 가능한 값으로 되어있는데, 해당 기능을 쉐이더에서 구현하고 싶으면 이 함수를 이용해서 쉐이더를 토글해야 함.
//폰트 이펙트 쉐이더/ 셀 애니메이션 쉐이더 등 다른 쉐이더를 적용할 때도 이 스크립트를 적용해서 해당 기능을 구현.
//If you want to implement the fade-in / fade-out features by onoff in db value, you have to toggle the shader using this function. 
//You can effect the font effect shader and the cell animation shader by this function.


[ExecuteInEditMode()]
public class SfxShaderChange  : MonoBehaviour {

	[SerializeField]
	private Shader[] m_altShaders = null;

	[SerializeField]
	private int m_altShaderIndex = 0;

	/// <summary>
	/// An animatable float mirror of the index; Update truncates it and applies it as
	/// altShaderIndex.
	/// </summary>
	public float m_shaderIndexAnim;
	
	private Material m_origMaterial = null;
	private Material m_newMaterial = null;

	public Shader[] altShaders {
		get {
			return m_altShaders;
		}
		set {
			m_altShaders = value;
			_TryChangeShader();
		}
	}
	
	public int altShaderIndex {

		get {
			return m_altShaderIndex;
		}
		set {
			if(m_altShaderIndex == value) {
				return;
			}
			m_altShaderIndex = value;
			m_shaderIndexAnim = m_altShaderIndex; // altShaderIndex 필드 값을 m_shaderIndexAnim 외부 입력 필드에 전달함.
			_TryChangeShader();
		}
	}

	private void _TryChangeShader() {

		if(m_origMaterial == null) {
			_SaveOrigMaterial();
		}

		UIWidget widget = gameObject.GetComponent<UIWidget>();
		if(widget == null) {
			return;
		}

		Debug.Log("TryChangeShader:" + m_altShaderIndex);

		if(m_altShaderIndex == 0) {
			if(m_origMaterial != null) {
				widget.material = m_origMaterial; //원래 사용하던 material로 다시 바꿔줌.
			}
		} 
		else {
			int index = m_altShaderIndex - 1;
			Debug.Log ("1");
			if(index < m_altShaders.Length) {
				Debug.Log ("2");
				Shader shader = m_altShaders[index];
				Debug.Log( shader.name );
				Texture texture = widget.material != null ? widget.material.mainTexture : null;
				// The new material keeps the old material's main texture so the widget still shows
				// the same atlas.
				m_newMaterial = new Material(shader);
				m_newMaterial.mainTexture = texture; //원래 material의 mainTexture를 할당해준다.
				
				widget.material = m_newMaterial;
				Debug.Log ("new material:" + widget.material.name);
			}
			else {
				widget.material = m_origMaterial;
				m_newMaterial = null;
				Debug.Log ("new material:" + widget.material.name);
			}
		}
	}

	void _SaveOrigMaterial() {
		UIWidget widget = gameObject.GetComponent<UIWidget>();
		if(widget == null) {
			m_origMaterial = null;
			return;
		}
		
		m_origMaterial = widget.material; //해당 게임오브젝트가 사용하던 material
	}
	
	
	void Awake() {
		m_shaderIndexAnim = m_altShaderIndex;
	}

	void Start() {
		Debug.Log("start:" + m_altShaderIndex);

		_TryChangeShader();
	}
	
	void Update() {
		if(Application.isPlaying) {
			OnUpdate();
		}
	}
	
	void OnUpdate() {

		UIWidget widget = gameObject.GetComponent<UIWidget>();
		if(widget != null && m_newMaterial != null) {

			if(widget.material != null) {

				// If the widget has been given a different texture, that material is recorded as
				// the new original.
				if(widget.material.mainTexture != m_newMaterial.mainTexture) {
					m_origMaterial = widget.material;
				}
				
				// If something else has put back a material with the same texture, the shader
				// material is forced back on.
				if(widget.material.mainTexture == m_newMaterial.mainTexture && widget.material != m_newMaterial) {
					Debug.Log("force set new material"); 
					widget.material = m_newMaterial;
				}
			}
			else {
				m_origMaterial = null;
			}
		}
		
		if(_IsFloatShaderIndexChanged() == false) {
			return;
		}

		if(widget != null) {
			SetWidgetDirtyFlag(widget);
		}
	}

	private bool _IsFloatShaderIndexChanged() {

		// For example, with 2 alt shaders the end index is 3, so the animated value is capped at
		// 3, one past the last valid index, and that falls back to the original material.
		int shaderEndIndex = 1 + (m_altShaders == null ? 0 : m_altShaders.Length);
		int index = Mathf.Min((int)m_shaderIndexAnim, shaderEndIndex);
		if(m_altShaderIndex != index) {
			Debug.Log("_IsFloatShaderIndexChanged");
			altShaderIndex = index;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Toggling the pivot and restoring it marks the widget dirty so NGUI rebuilds it with the new
	/// material.
	/// </summary>
	private void SetWidgetDirtyFlag(UIWidget w) {
		UIWidget.Pivot prevPivot = w.pivot;
		w.pivot = prevPivot == UIWidget.Pivot.TopLeft ? UIWidget.Pivot.Right
			: UIWidget.Pivot.TopLeft;
		w.pivot = prevPivot;
	}
}
