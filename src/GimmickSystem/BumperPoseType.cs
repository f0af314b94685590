using UnityEngine;

namespace GimmickSystem
{
	/// <summary>
	/// BumperのPose(何番が立っている状態なのか)の表現.
	/// Stand数字+何本立っているか
	/// </summary>
	public enum BumperPoseType
	{
		/// <summary>
		/// Default is 0 and is the value a new field takes.
		/// </summary>
		Default,        // デフォルト.
		SemiStand,      // Stand1 Stand2 Stand3
		/// <summary>
		/// Each FullStand entry raises two numbered pieces together, where SemiStand raises one.
		/// </summary>
		FullStand,      // Stand1+2 Stand3+4 Stand5+6
		Wave,           // Rt_tr Dn_tr
	}
}
