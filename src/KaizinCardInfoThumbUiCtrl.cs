/*
 * Shows a kaizin card's name, state marks and a line of information that can change. UpdateUi
 * stores the card and redraws it. UpdateUiByInfoRotation picks what the line shows and keeps that
 * choice, so cards shown later keep it too.
 */
using UnityEngine;

/// <summary>
/// A kaizin card's thumbnail with its line of information: its name and what the info rotation
/// asks for (level and cost; attack and guts; the buff), and its marks (equipped, locked, new).
/// </summary>
public class KaizinCardInfoThumbUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _infoLb = null;
	public GameObject _equippedGo = null;
	public GameObject _lockGo = null;
	public GameObject _newGo = null;

	public KaizinCardDataCv _kaizinCardDataCv { get; private set; }

	private int _infoRotation = 0;

	public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		Activate();
		UpdateUi(kaizinCardDataCv);
	}

	public void UpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		_kaizinCardDataCv = kaizinCardDataCv;

		KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(kaizinCardDataCv._id);
		// A card missing from the table shows its id as its name.
		_nameLb.text = kaizinCardDbData != null ? CapDbMgr.GetCap(kaizinCardDbData.nameCapId) : kaizinCardDataCv._id.ToString();
		NGUITools.SetActive(_equippedGo, kaizinCardDataCv._isEquipped || kaizinCardDataCv._isLinkedByDeck);
		NGUITools.SetActive(_lockGo, kaizinCardDataCv._isLock);
		NGUITools.SetActive(_newGo, kaizinCardDataCv._isNewCard);
		UpdateUiByInfoRotation(_infoRotation);
	}

	public void UpdateUiByInfoRotation(int infoRotation)
	{
		// Stored before the null check, so a rotation chosen before any card arrives is applied by
		// the first UpdateUi.
		_infoRotation = infoRotation;
		if (_kaizinCardDataCv == null)
		{
			return;
		}

		switch (infoRotation)
		{
			case 1:
				_infoLb.text = CapDbMgr.GetCap("kaizin_card_atk_guts", _kaizinCardDataCv.GetAttackPower(), _kaizinCardDataCv.GetGuts());
				break;
			case 2:
				KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_kaizinCardDataCv._id);
				// The ratio becomes a whole percent: 0.15 gives 15.
				_infoLb.text = CapDbMgr.GetCap("kaizin_card_buff_info", CapDbMgr.GetCap("buff_action_" + kaizinCardDbData.buffActionType), Mathf.RoundToInt(kaizinCardDbData.buffRatio * 100f));
				break;
			// Rotation 0, and any value other than 1 or 2, shows level and cost.
			default:
				_infoLb.text = CapDbMgr.GetCap("kaizin_card_lv_cost", _kaizinCardDataCv.GetCurLv(), _kaizinCardDataCv._cost);
				break;
		}
	}
}
