/*
 * Holds the parameters of a command that moves into a mission battle. These are the conquest
 * value, the tutorial slot patterns, a flag that forces a DNA gain, and a flag with arguments that
 * force a card reward on the result screen. A new instance starts with cardRewardArgs empty rather
 * than null. Clone copies all six fields into a new instance.
 */
using System;

/*=================================================================================================
	概要:	ミッション移行命令情報
=================================================================================================*/
[Serializable]
public class RbCmdMissionBattleInfo : System.ICloneable
{
	public int conquestValue;
	
	//チュートリアル用
	public CmSlotPattern	cmSlotPattern;
	public TacticsMachSlotPattern tmSlotPattern;

	//DNA強制入手機能
	public bool			forcedDnaGet;

	//リザルト画面でガチャ切符を指定枚数で表示する機能
	public bool			forcedCardReward;
	public string		cardRewardArgs;

	public RbCmdMissionBattleInfo()
	{
		this.cardRewardArgs = string.Empty;
	}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbCmdMissionBattleInfo();
		
		cloned.cmSlotPattern	= this.cmSlotPattern;
		cloned.tmSlotPattern	= this.tmSlotPattern;
		cloned.conquestValue	= this.conquestValue;	//制圧率も入れる
		cloned.forcedDnaGet		= this.forcedDnaGet;
		cloned.forcedCardReward = this.forcedCardReward;
		cloned.cardRewardArgs	= this.cardRewardArgs;
		
		return cloned;
	}
}
