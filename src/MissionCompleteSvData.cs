using System.Collections.Generic;
using SecureTypeForUnity;

/// <summary>
/// The mission's end as the server is told it (/missionRoom/end): the loot that the client worked out, the
/// level played, the area's heroes and the recorded actions.
/// </summary>
public class MissionCompleteSvData
{
	public Entity.EndMissionParam _entity = new Entity.EndMissionParam();

	public MissionCompleteSvData(long txNo, MissionAcquiredItemCvData cvData, int missionLv, int[] heroes, bool isBossWin, string clientActionData)
	{
		_entity.txNo = txNo;
		_entity.lv = missionLv;
		_entity.coin = cvData._coin;
		_entity.money = (long)cvData._money;
		_entity.exp = (int)cvData._exp;
		_entity.clearMoney = (int)cvData._clearMoney;
		_entity.kaizinCards = new List<int>();
		foreach(CardDataCv cardDataCv in cvData._kaizinCardDataList) {
			_entity.kaizinCards.Add((int)cardDataCv._id);
		}
		_entity.partsCards = new List<int>();
		foreach(SecureInt partsCardId in cvData._partsCardIdList) {
			_entity.partsCards.Add((int)partsCardId);
		}
		_entity.dnaPieces = new List<Entity.DnaPieceQuantity>();
		foreach(KeyValuePair<int, int> pair in cvData._dnaCodeCountDic) {
			for(int i = 0; i < pair.Value; i++) {
				// The code (DnaCodeDb) is told as its set's item and its number in the set
				DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(pair.Key);
				Entity.DnaPieceQuantity dnaPieceQuantity = new Entity.DnaPieceQuantity();
				dnaPieceQuantity.compItemId = DnaSetDbMgr.Instance.GetDnaSetDbData(dnaCodeDbData.dnaSetDbId).itemDbId;
				dnaPieceQuantity.pieceNo = dnaCodeDbData.pieceNo;
				_entity.dnaPieces.Add(dnaPieceQuantity);
			}
		}
		_entity.clearItems = (cvData._clearItem != null) ? new List<int>(cvData._clearItem) : new List<int>();
		_entity.heroes = heroes;
		_entity.isBossWin = isBossWin;
		_entity.actionData = clientActionData;
	}
}
