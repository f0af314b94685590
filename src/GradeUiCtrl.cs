/*
 * Shows a rarity as a row of grade sprites: the first rarity-plus-one sprites are raised above the
 * card art and the rest are pushed behind it.
 */
using UnityEngine;

public class GradeUiCtrl : UiCtrl
{
	public GameObject[] _gradeSpList;
	
	RarityType _kaizinCardRarity = RarityType.InvalidType;
	
	public void ActivateAndUpdateUi(RarityType kaizinCardRarity)
	{
		Activate();
		UpdateUi(kaizinCardRarity);
	}

	public void UpdateUi(RarityType kaizinCardRarity, int CardFullDepth = 43)
	{
		_kaizinCardRarity = kaizinCardRarity;

		// The enum value plus one gives the count of lit sprites; for example, a value of 2 lights
		// indices 0 to 2.
		int isOn = (int)_kaizinCardRarity + 1;

		for (int i = 0, imax = _gradeSpList.Length; i < imax; ++i)
		{
			GameObject gradeSp = _gradeSpList[i];
			
			if (i < isOn)
			{
				// With the default base of 43, lit sprites get depth 56 and the others get 42,
				// just behind the base.
				gradeSp.GetComponent<UISprite>().depth = CardFullDepth + 13;
			}
			else
			{
				int	currentIconDepth = CardFullDepth - 1;
				gradeSp.GetComponent<UISprite>().depth = currentIconDepth;
			}
		}
	}
}
