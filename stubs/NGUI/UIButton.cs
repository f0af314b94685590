// Replacement for the NGUI toolkit's UIButton: a marker on a tappable object; the tap itself reaches the game as the OnClick message.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
