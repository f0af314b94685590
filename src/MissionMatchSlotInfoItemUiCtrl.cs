/*
 * One row of the match slot info popup: a description label and icon sprites.
 */
using UnityEngine;

public class MissionMatchSlotInfoItemUiCtrl : MonoBehaviour
{
	public UILabel _descLb;
	public UISprite[] _spriteList;
}
