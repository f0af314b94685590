/*
 * Declares an iOS clipboard helper type with no members.
 */
using UnityEngine;

public class IOSClipboardTool
{
}
