/*
 * Shows one mission mode choice: required energy, clear money and coin text from its data, greyed
 * out or restored by colour. Colour alone does not stop clicks; SetBoxCollider toggles the
 * collider.
 */
using UnityEngine;

public class MissionModeSelectPopUpUiBtnCtrl : SimpleButtonCtrl
{
	public MissionModeSelectPopUpUiBtnData _missionModeSelectPopUpUiBtnData;

	public UILabel _CoinLb;
	public UILabel _CoinRewardLb;
	public UISprite _CoinSp;
	public UILabel _MoneyLb;
	public UILabel _MoneyRewardLb;
	public UISprite _MoneySp;
	public UILabel _RequireEnergyLb;
	public UISprite _RequireEnergySp;
	public UILabel _ModeLb;
	public UISprite _ModeSp;
	public UISprite _ModeBgSp;

	/// <summary>
	/// Keeps the data, then writes the energy, coin and money labels from it; colours are left to
	/// Enable or Disable.
	/// </summary>
	public void UpdateUi( MissionModeSelectPopUpUiBtnData missionModeSelectPopUpUiBtnData )
	{	
		_missionModeSelectPopUpUiBtnData	= missionModeSelectPopUpUiBtnData;

		SetRequireEnergyData();
		SetRewardCoin();
		SetRewardMoney();
	}

	/// <summary>
	/// Sets the coin, money, energy and mode labels and the coin, money and energy sprites to
	/// white.
	/// </summary>
	public void Enable()
	{
		_CoinLb.color = Color.white;
		_CoinRewardLb.color = Color.white;
		_CoinSp.color = Color.white;
		_MoneyLb.color = Color.white;
		_MoneyRewardLb.color = Color.white;
		_MoneySp.color = Color.white;
		_RequireEnergyLb.color = Color.white;
		_RequireEnergySp.color = Color.white;
		_ModeLb.color = Color.white;
	}
	/// <summary>
	/// Tints all eleven widgets, including both mode sprites, with the not-enough colour from the
	/// colour settings.
	/// </summary>
	public void Disable()
	{
		_CoinLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_CoinRewardLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_CoinSp.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_MoneyLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_MoneyRewardLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_MoneySp.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_RequireEnergyLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_RequireEnergySp.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_ModeLb.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_ModeSp.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
		_ModeBgSp.color = ClientViewConst._colorSetting._notEnoughEvolveMaterialColor;
	}

	/// <summary>
	/// Needs a BoxCollider on the same object; disabling it stops the button receiving clicks.
	/// </summary>
	public void SetBoxCollider( bool enable )
	{
		BoxCollider bc	= GetComponent< BoxCollider >();

		bc.enabled		= enable;
	}

	public void SetRequireEnergyData()
	{
		_RequireEnergyLb.text = _missionModeSelectPopUpUiBtnData._reqEnergy.ToString();
	}
	/// <summary>
	/// The coin text arrives already formatted, so it is assigned as is.
	/// </summary>
	public void SetRewardCoin()
	{
		_CoinLb.text = _missionModeSelectPopUpUiBtnData._clearRewardCoin;
	}
	public void SetRewardMoney()
	{
		_MoneyLb.text = _missionModeSelectPopUpUiBtnData._clearRewardMoney.ToString();
	}
}
