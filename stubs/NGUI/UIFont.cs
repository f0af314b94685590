// Replacement for the NGUI toolkit's UIFont: only held as a value by the game; no glyphs.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
