/*
 * Holds one reward icon's type, its image file name and where the image is stored.
 */
using UnityEngine;

public class AttendRewardIconData
{
	// 報酬の種類
	public int rewardType;

	// アイコン画像のファイル名
	public string filename;

	// 画像格納場所
	public string path;
}
