using UnityEngine;

/// <summary>
/// The root of a loaded effect; SfxUtil finds it from the effect's parts, SfxManager unloads it.
/// </summary>
public class SfxContainer : MonoBehaviour
{
}
