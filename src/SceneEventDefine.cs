/*
 * Fixed targets for the four tutorial missions: the coins each one needs, and a conquest value.
 */
using UnityEngine;

public class SceneEventDefine {

	public const int TUTORIAL_MISSION_1_REQ_COIN = 10; // 튜토리얼 동전 획득 갯수
	public const int TUTORIAL_MISSION_2_REQ_COIN = 12;
	public const int TUTORIAL_MISSION_3_REQ_COIN = 13;
	public const int TUTORIAL_MISSION_4_REQ_COIN = 12;

	/// <summary>
	/// Every mission uses the same conquest value of 10.
	/// </summary>
	public const int TUTORIAL_MISSION_1_CONQUEST_VALUE = 10;
	public const int TUTORIAL_MISSION_2_CONQUEST_VALUE = 10;
	public const int TUTORIAL_MISSION_3_CONQUEST_VALUE = 10;
	public const int TUTORIAL_MISSION_4_CONQUEST_VALUE = 10;
}
