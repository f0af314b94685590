// Replacement for the NGUI toolkit's UIImageButton: a marker on a tappable object; the tap itself reaches the game as the OnClick message; no sprite swapping.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
}
