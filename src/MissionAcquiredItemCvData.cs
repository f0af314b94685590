/*
 * Collects what a mission yielded: coin, money, exp, kaizin and parts cards, DNA code counts and
 * clear rewards, copying every collection it receives.
 */
using System.Collections.Generic;

using SecureTypeForUnity;

public class MissionAcquiredItemCvData
{
	public long _coin;
	public SecureLong _money;
	public SecureInt _exp;
	public List<CardDataCv> _kaizinCardDataList;
	public List<SecureInt> _partsCardIdList;
	public Dictionary<int, int> _dnaCodeCountDic;
	public SecureInt _clearMoney;
	public List<int> _clearItem;

	public MissionAcquiredItemCvData( long coin, SecureLong money, SecureInt exp,
	                                  List<CardDataCv> kaizinCardIdList,
	                                  List<SecureInt> partsCardIdList,
	                                  Dictionary<int, int> dnaCodeCountDic,
	                                  SecureInt clearMoney,
	                                  List<int> clearItem )
	{
		_coin = coin;
		_money = money;
		_exp = exp;
		// Fresh copies keep later changes to the caller's lists out of this record; a null card
		// list throws here.
		_kaizinCardDataList = new List<CardDataCv>();
		_kaizinCardDataList.AddRange( kaizinCardIdList );
		_partsCardIdList = new List<SecureInt>();
		_partsCardIdList.AddRange( partsCardIdList );
		// The dictionary copy throws on null too.
		_dnaCodeCountDic = new Dictionary<int, int>(dnaCodeCountDic);
		_clearMoney = clearMoney;
		_clearItem = new List<int>();
		// Clear items alone may be null, leaving an empty list.
		if (clearItem != null)
		{
			_clearItem.AddRange(clearItem);
		}
	}
}
