/*
 * Shared helpers for effects: a Z depth per effect layer, a lookup of the nearest SfxContainer at
 * or above an object, and the object's path below that container. They also do widget center math
 * and play sounds through one cached AudioListener and its single AudioSource.
 */
using UnityEngine; 

public class SfxUtil
{
	public const float Z_SFX_SPRITE_LAYER0 = -100.0f;
	public const float Z_SFX_PARTICLE_LAYER0 = -201.0f;
	public const float Z_SFX_FADER_LAYER0 = -102.0f;
	public const float Z_SFX_SPRITE_LAYER1 = -103.0f;
	public const float Z_SFX_PARTICLE_LAYER1 = -204.0f;
	public const float Z_SFX_FADER_LAYER1 = -105.0f;
	public const float Z_SFX_SPRITE_LAYER2 = -108.0f;
	public const float Z_SFX_PARTICLE_LAYER2 = -209.0f;
	public const float Z_SFX_FADER_LAYER2 = -110.0f;

 //레이어 타입을 받아, 레이어에 해당하는 Z좌표 값을 리턴함
//여러가지 이펙트를 한꺼번에 표시할 수 있으려면 Z좌표 값을 다르게 해서 별도의 배치로 렌더링해야 한다.
	public static float GetSfxLayerZPosition(SfxLayerType layer){
		// Layers without a case, such as Null, get a Z of 0.
		switch(layer){
			case SfxLayerType.Sprite0:
				return Z_SFX_SPRITE_LAYER0;
			case SfxLayerType.Particle0:
				return Z_SFX_PARTICLE_LAYER0;
			case SfxLayerType.ScreenFader0:
				return Z_SFX_FADER_LAYER0;
			case SfxLayerType.Sprite1:
				return Z_SFX_SPRITE_LAYER1;
			case SfxLayerType.Particle1:
				return Z_SFX_PARTICLE_LAYER1;
			case SfxLayerType.ScreenFader1:
				return Z_SFX_FADER_LAYER1;
			case SfxLayerType.Sprite2:
				return Z_SFX_SPRITE_LAYER2;
			case SfxLayerType.Particle2:
				return Z_SFX_PARTICLE_LAYER2;
			case SfxLayerType.ScreenFader2:
				return Z_SFX_FADER_LAYER2;
		}
		return 0.0f;
	}
	
	
	private static bool s_enableLog = true;
	public static void Log(string s) {
		if(s_enableLog) {
		}
	}
	
	//게임오브젝트 자신으로부터 조상으로 hierarchy를 검색하고, 가장 가까운 SfxContainer 컴포넌트를 반환함.
	public static SfxContainer GetOwnerContainer(GameObject go) {
		return GetOwnerContainer(go.transform);
	}
	public static SfxContainer GetOwnerContainer(Transform transform) {
		// The search includes the object itself and returns null when no ancestor holds a
		// container.
		for(Transform t = transform; t != null; t = t.parent) {
			SfxContainer container = t.GetComponent<SfxContainer>();
			if(container != null) {
				return container;
			}
		}
		return null;
	}

	//가장 가까운 sfxContainer를 기준으로 게임오브젝트의 상대 경로를 반환함
	public static string GetSfxGameObjectRelativePath(Transform transform) {

		if(transform.GetComponent<SfxContainer>() != null) {
			return string.Empty;
		}

		string path = string.Empty;
		// Names are prepended while walking up, stopping before the container; for example,
		// container C with child A and grandchild B gives "A/B" for B. Without any container, the
		// path runs to the root.
		for(Transform t = transform; t != null; t = t.parent) {
			SfxContainer container = t.GetComponent<SfxContainer>();

			if(container != null) {
				break;
			}

			if(path == string.Empty) {
				path = t.name;
			}
			else {
				path = t.name + "/" + path;
			}
		}
		
		return path;
	}

	
	public static bool IsArrayNullOrEmpty<T>(T[] array) {
		return (array == null || array.Length == 0) ? true : false;
	}

	public static Vector3 GetWidgetCenterOffsetFromPivot(UIWidget w) {
		Vector2 pivotOffset = w.pivotOffset;
		Vector2 relativeSize = w.relativeSize;
		Vector3 centerOffset = Vector3.zero;
		// For example, local scale (100, 50), relativeSize (1, 1) and pivotOffset (0, 0) give an
		// offset of (50, -25), while pivotOffset (-0.5, 0.5) gives (0, 0).
		centerOffset.x = w.transform.localScale.x * relativeSize.x * (pivotOffset.x + 0.5f);
		centerOffset.y = w.transform.localScale.y * relativeSize.y * (pivotOffset.y - 0.5f);

		return centerOffset;
	}

	public static Vector3 GetWidgetCenter(UIWidget w) {
		Vector2 pivotOffset = w.pivotOffset;
		// The local point omits relativeSize; scale comes in only through TransformPoint.
		Vector3 center = w.transform.TransformPoint(new Vector3(pivotOffset.x + 0.5f, pivotOffset.y - 0.5f));
		return center;
	}

	public static Vector3 GetGameObjectCenter(GameObject go) {

		UIWidget w = go.GetComponent<UIWidget>();
		if(w != null) {
			return GetWidgetCenter(w);
		}

		// Objects without a widget fall back to their transform position.
		return go.transform.position;
	}



		
		public static AudioSource PlaySound(AudioClip clip) {
			return PlaySound(clip, false, 1f, 1f);
		}
		
		public static AudioSource PlaySound(AudioClip clip, bool isLoop) {
			return PlaySound(clip, isLoop, 1f, 1f);
		}
		
		/// <summary>
		/// Cached across calls; a destroyed listener compares equal to null, so the search runs
		/// again.
		/// </summary>
		static AudioListener m_audioListener;
		
		public static AudioSource PlaySound(AudioClip clip, bool isLoop, float volume, float pitch) {
			
			// Nothing plays and null is returned for a missing clip or zero volume.
			if(clip == null || volume == 0f) {
				return null;
			}
			
			// Search order: any AudioListener, then a new one on the main camera, then one on any
			// camera.
			if(m_audioListener == null) {
				m_audioListener = Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;
				
				if(m_audioListener == null) {
					Camera cam = Camera.main;
					
					if(cam == null) {
						cam = Object.FindObjectOfType(typeof(Camera)) as Camera;
					}
					
					if(cam != null) {
						m_audioListener = cam.gameObject.AddComponent<AudioListener>();
					}
				}
			}
			
			if(m_audioListener != null) {
				// All sounds share one AudioSource on the listener's object: a loop replaces its
				// clip, one-shots overlap on it, and pitch applies to whatever it is playing. A
				// disabled source makes the call return null.
				AudioSource audioSource = m_audioListener.audio;
				if(audioSource == null) {
					audioSource = m_audioListener.gameObject.AddComponent<AudioSource>();
				}

				if(audioSource.enabled == false) {
					return null;
				}

				audioSource.pitch = pitch;

				if(isLoop == true) {
					audioSource.clip = clip;
					audioSource.volume = volume;
					audioSource.loop = true;
					audioSource.Play();
				}
				else {
					audioSource.PlayOneShot(clip, volume);
				}
				return audioSource;
			}

			return null;
		}
	}
