using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A deck's view in a battle: its guts, the cards of its current row, the coins stolen from it and
/// the number of a skill that fired on it.
/// </summary>
public class KaizinCardDeckUiCtrl : UiCtrl
{
	public UILabel _gutsLb;
	public UILabel _cardsLb;
	public UILabel _stealedCoinLb;
	public SkillEffectDispUiCtrl _skillEffectDispUiCtrl;

	[System.NonSerialized]
	public int _curGuts;
	[System.NonSerialized]
	public int _maxGuts;

	private BattleKaizinCardDeckData _deckData;

	public void UpdateData(BattleKaizinCardDeckData deckData)
	{
		_deckData = new BattleKaizinCardDeckData(deckData);
		_curGuts = deckData._curGuts;
		_maxGuts = deckData._maxGuts;
		ChangeKaizinCardSet(deckData._curKaizinCardSetIndex);
		UpdateCurGutsAndGutsUi(_curGuts);
	}

	// The row that acts next
	public void ChangeKaizinCardSet(int kzCardSetIndex)
	{
		_deckData.SetCurKaizinCardSetIndex(kzCardSetIndex);
		List<string> cardIds = new List<string>();
		foreach (BattleKaizinCardCvData cardCvData in _deckData.GetCurKaizinCardSetCvData()._battleKaizinCardCvDataList)
		{
			cardIds.Add(cardCvData._battlekaizinCardData._id.ToString());
		}
		_cardsLb.text = string.Join(" ", cardIds);
	}

	// Whether the current row has a card in that slot
	public bool IsExistKaizinCard(int battleSlotIndex)
	{
		return _deckData.GetCurKaizinCardSetCvData()._battleKaizinCardCvDataList.Exists(cardCvData => cardCvData._battleSlotIndex == battleSlotIndex);
	}

	public void ActivateAndUpdateUi(BattleKaizinCardDeckData deckData)
	{
		Activate();
		UpdateData(deckData);
	}

	public void UpdateCurGutsAndGutsUi(int curGuts)
	{
		_curGuts = curGuts;
		_gutsLb.text = CapDbMgr.GetCap("battle_guts", _curGuts, _maxGuts);
	}

	public void UpdateStealedCoin(long coin)
	{
		_stealedCoinLb.text = CapDbMgr.GetCap("battle_stealed_coin", coin);
	}

	// A skill's value: green a gain, red a loss
	public void DispSkillEffect(int value)
	{
		_skillEffectDispUiCtrl.ActivateAndUpdateUi(value, (value >= 0) ? Color.green : Color.red);
	}

	// The deck's die effect, then cb
	public virtual void StartDieAction(CallbackType cb)
	{
		SfxManager.instance.LoadSfxBySfxId("kaizin_card_deck_die", (cont, eventType, slotName) => cb());
	}
}
