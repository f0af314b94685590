/*
 * Gathers raid rewards either from explicit lists or from a server UnifiedChanged result,
 * flattening created cards, gift rewards and item stack changes into id and item lists.
 */
using System.Collections.Generic;

using SecureTypeForUnity;

using Entity;

public class RaidRewardCvData
{
	public long _money;
	public int _exp;
	public List<SecureInt> _kaizinCardIdList;
	public List<SecureInt> _partsCardIdList;
	public List<ItemStackChanged> _normalItemList;

	/// <summary>
	/// Copies each list into a new one; a null list throws at AddRange.
	/// </summary>
	public RaidRewardCvData( long money, int exp, List<SecureInt> kaizinCardIdList, List<SecureInt> partsCardIdList, List<ItemStackChanged> normalItemList )
	{
		_money = money;
		_exp = exp;

		_kaizinCardIdList = new List<SecureInt>();
		_kaizinCardIdList.AddRange( kaizinCardIdList );

		_partsCardIdList = new List<SecureInt>();
		_partsCardIdList.AddRange( partsCardIdList );

		_normalItemList = new List<ItemStackChanged>();
		_normalItemList.AddRange( normalItemList );
	}

	public RaidRewardCvData( UnifiedChanged rewards )
	{
		// Takes the money change's now value; money stays 0 without a money change.
		if ( rewards.money != null )
		{
			_money = rewards.money.now;
		}

		// Kaizin ids come from both created cards and gift rewards, so this list exists before
		// either is read.
		_kaizinCardIdList = new List<SecureInt>();

		if (rewards.createdItems != null)
		{
			if ( rewards.createdItems.kaizinCards != null )
			{
				foreach ( KaizinCard kaizinCard in rewards.createdItems.kaizinCards )
				{
					_kaizinCardIdList.Add( kaizinCard.itemId );
				}
			}

			_partsCardIdList = new List<SecureInt>();

			if ( rewards.createdItems.partsCards != null )
			{
				foreach ( PartsCard partsCard in rewards.createdItems.partsCards )
				{
					_partsCardIdList.Add( partsCard.itemId );
				}
			}
		}

		if ( rewards.createdGifts != null )
		{
			foreach ( GiftBox giftBox in rewards.createdGifts )
			{
				foreach ( RewardQuantity rewardQuantity in giftBox.rewards )
				{
					// Only gift rewards of type 2 are added, by id, to the kaizin list; other
					// types are skipped.
					if ( rewardQuantity.type == 2 )
					{
						_kaizinCardIdList.Add( rewardQuantity.id );
					}
				}
			}
		}

		if ( rewards.normalItemStacks != null )
		{
			_normalItemList = new List<ItemStackChanged>();
			foreach ( ItemStackChanged itemStackChanged in rewards.normalItemStacks )
			{
				_normalItemList.Add( itemStackChanged );
			}
		}
	}
}
